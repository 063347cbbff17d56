/*
 * Object model of an XmlFile element in the util extension namespace, a leaf with no child
 * elements. It holds a string identifier and nine attributes. Action, ElementPath and File are
 * Required, while Name, Value, Sequence, SelectionLanguage, Permanent and PreserveModifiedDate are
 * Optional. Each A-prefixed property reads or writes the Value of its WixAttribute field.
 */
using System;
using Jalsavik.Shape.WixBase;
namespace Jalsavik.Shape.WixBase
{
	public class WixXmlFile: WixElementWithIdBase<WixAString>
	{
		
		/// <summary>
		/// Field initializers run before the base constructor call, so every attribute object
		/// exists by the time base(wixParent, "XmlFile") executes.
		/// </summary>
		protected WixAttribute<WixAEnum<WixAET_XmlFile_Action>> _wixaAction = new WixAttribute<WixAEnum<WixAET_XmlFile_Action>>("Action", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaElementPath = new WixAttribute<WixAString>("ElementPath", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaFile = new WixAttribute<WixAString>("File", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaPermanent = new WixAttribute<WixAYesNo>("Permanent", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaPreserveModifiedDate = new WixAttribute<WixAYesNo>("PreserveModifiedDate", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAEnum<WixAET_XmlFile_SelectionLanguage>> _wixaSelectionLanguage = new WixAttribute<WixAEnum<WixAET_XmlFile_SelectionLanguage>>("SelectionLanguage", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAInt> _wixaSequence = new WixAttribute<WixAInt>("Sequence", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Optional);

		public WixXmlFile(WixElementBase wixParent) : base(wixParent, "XmlFile")
		{
			// Assigned in the constructor body, after the base constructor has returned.
			_xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
		}

		public WixAEnum<WixAET_XmlFile_Action> AAction
		{
			get
			{
				return _wixaAction.Value;
			}
			set
			{
				_wixaAction.Value = value;
			}
		}
		public WixAString AElementPath
		{
			get
			{
				return _wixaElementPath.Value;
			}
			set
			{
				_wixaElementPath.Value = value;
			}
		}
		public WixAString AFile
		{
			get
			{
				return _wixaFile.Value;
			}
			set
			{
				_wixaFile.Value = value;
			}
		}
		/// <summary>
		/// Reads and writes go straight to the AId kept by WixElementWithIdBase.
		/// </summary>
		public WixAString AId
		{
			get
			{
				return base.AId;
			}
			set
			{
				base.AId = value;
			}
		}
		public WixAString AName
		{
			get
			{
				return _wixaName.Value;
			}
			set
			{
				_wixaName.Value = value;
			}
		}
		public WixAYesNo APermanent
		{
			get
			{
				return _wixaPermanent.Value;
			}
			set
			{
				_wixaPermanent.Value = value;
			}
		}
		public WixAYesNo APreserveModifiedDate
		{
			get
			{
				return _wixaPreserveModifiedDate.Value;
			}
			set
			{
				_wixaPreserveModifiedDate.Value = value;
			}
		}
		public WixAEnum<WixAET_XmlFile_SelectionLanguage> ASelectionLanguage
		{
			get
			{
				return _wixaSelectionLanguage.Value;
			}
			set
			{
				_wixaSelectionLanguage.Value = value;
			}
		}
		public WixAInt ASequence
		{
			get
			{
				return _wixaSequence.Value;
			}
			set
			{
				_wixaSequence.Value = value;
			}
		}
		public WixAString AValue
		{
			get
			{
				return _wixaValue.Value;
			}
			set
			{
				_wixaValue.Value = value;
			}
		}
		/// <summary>
		/// Empty because XmlFile declares no child collections.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {};
			}
		}

	}
}
