/*
 * Object model of an XmlConfig element in the util extension namespace. Besides its string
 * identifier, it holds a list of nested XmlConfig children, so the element can recurse. It has
 * eleven attributes, and only File is Required. They include strings for paths, names and values,
 * an integer Sequence, a yes/no PreserveModifiedDate, and enumerated Action, Node and On.
 */
using System;
using Jalsavik.Shape.WixBase;
namespace Jalsavik.Shape.WixBase
{
	public class WixXmlConfig: WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// The list is typed to WixXmlConfig itself, which lets the tree nest XmlConfig elements to
		/// any depth.
		/// </summary>
		protected WixElementWithIdsList<WixXmlConfig, WixAString> _wixXmlConfig;
		
		protected WixAttribute<WixAEnum<WixAET_XmlConfig_Action>> _wixaAction = new WixAttribute<WixAEnum<WixAET_XmlConfig_Action>>("Action", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaElementId = new WixAttribute<WixAString>("ElementId", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaElementPath = new WixAttribute<WixAString>("ElementPath", WixAttributeNecessity.Optional);
		/// <summary>
		/// File is the only Required attribute of this element; all the others are Optional.
		/// </summary>
		protected WixAttribute<WixAString> _wixaFile = new WixAttribute<WixAString>("File", WixAttributeNecessity.Required);
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAEnum<WixAET_XmlConfig_Node>> _wixaNode = new WixAttribute<WixAEnum<WixAET_XmlConfig_Node>>("Node", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAEnum<WixAET_XmlConfig_On>> _wixaOn = new WixAttribute<WixAEnum<WixAET_XmlConfig_On>>("On", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaPreserveModifiedDate = new WixAttribute<WixAYesNo>("PreserveModifiedDate", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAInt> _wixaSequence = new WixAttribute<WixAInt>("Sequence", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaVerifyPath = new WixAttribute<WixAString>("VerifyPath", WixAttributeNecessity.Optional);

		public WixXmlConfig(WixElementBase wixParent) : base(wixParent, "XmlConfig")
		{
			// Assigned in the constructor body, after the base constructor has returned.
			_xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
		}

		public WixElementWithIdsList<WixXmlConfig, WixAString> XmlConfig
		{
			get
			{
				return _wixXmlConfig;
			}
		}
		public WixAEnum<WixAET_XmlConfig_Action> AAction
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
		public WixAString AElementId
		{
			get
			{
				return _wixaElementId.Value;
			}
			set
			{
				_wixaElementId.Value = value;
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
		/// Forwards to base.AId, the identifier held by WixElementWithIdBase.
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
		public WixAEnum<WixAET_XmlConfig_Node> ANode
		{
			get
			{
				return _wixaNode.Value;
			}
			set
			{
				_wixaNode.Value = value;
			}
		}
		public WixAEnum<WixAET_XmlConfig_On> AOn
		{
			get
			{
				return _wixaOn.Value;
			}
			set
			{
				_wixaOn.Value = value;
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
		public WixAString AVerifyPath
		{
			get
			{
				return _wixaVerifyPath.Value;
			}
			set
			{
				_wixaVerifyPath.Value = value;
			}
		}
		/// <summary>
		/// Lists only the nested XmlConfig children; a new one-element array is built on each read.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] {"XmlConfig"};
			}
		}

	}
}
