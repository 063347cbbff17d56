/*
 * Models a PatchFamily element with a WixAString id and eight reference lists: BinaryRef,
 * ComponentRef, CustomActionRef, DirectoryRef, FeatureRef, IconRef, PropertyRef and UIRef. Each is
 * keyed by WixAString ids. Three attribute fields add ProductCode, Supersede and the required
 * Version. Properties expose the fields directly, and AId forwards to the base id.
 */
#pragma warning disable 1591      // Disable missing comment warnings

using System;


namespace Jalsavik.Shape.WixBase
{
	public class WixPatchFamily : WixElementWithIdBase<WixAString>
	{
		/// <summary>
		/// All eight reference lists use WixAString ids.
		/// </summary>
		protected WixElementWithIdsList<WixBinaryRef, WixAString> _wixBinaryRef;
		protected WixElementWithIdsList<WixComponentRef, WixAString> _wixComponentRef;
		protected WixElementWithIdsList<WixCustomActionRef, WixAString> _wixCustomActionRef;
		protected WixElementWithIdsList<WixDirectoryRef, WixAString> _wixDirectoryRef;
		protected WixElementWithIdsList<WixFeatureRef, WixAString> _wixFeatureRef;
		protected WixElementWithIdsList<WixIconRef, WixAString> _wixIconRef;
		protected WixElementWithIdsList<WixPropertyRef, WixAString> _wixPropertyRef;
		protected WixElementWithIdsList<WixUIRef, WixAString> _wixUIRef;

		/// <summary>
		/// DirectoryRef appears after PropertyRef in this array although its field is declared
		/// after CustomActionRef. The array, not the field order, states the sequence, so edit it
		/// explicitly when adding children.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[] { "BinaryRef", "ComponentRef", "CustomActionRef", "FeatureRef", "IconRef",
					"PropertyRef", "DirectoryRef", "UIRef" };
			}
		}


		protected WixAttribute<WixAGuid> _wixaProductCode =
			new WixAttribute<WixAGuid>("ProductCode", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAYesNo> _wixaSupersede =
			new WixAttribute<WixAYesNo>("Supersede", WixAttributeNecessity.Optional);
		/// <summary>
		/// Version is the only Required attribute here. ProductCode (a GUID) and Supersede are
		/// Optional.
		/// </summary>
		protected WixAttribute<WixAString> _wixaVersion =
			new WixAttribute<WixAString>("Version", WixAttributeNecessity.Required);


		public WixPatchFamily(WixElementBase wixParent) : base(wixParent, "PatchFamily") { }


		public WixElementWithIdsList<WixBinaryRef, WixAString> BinaryRef { get { return _wixBinaryRef; } }
		public WixElementWithIdsList<WixComponentRef, WixAString> ComponentRef { get { return _wixComponentRef; } }
		public WixElementWithIdsList<WixCustomActionRef, WixAString> CustomActionRef { get { return _wixCustomActionRef; } }
		public WixElementWithIdsList<WixDirectoryRef, WixAString> DirectoryRef { get { return _wixDirectoryRef; } }
		public WixElementWithIdsList<WixFeatureRef, WixAString> FeatureRef { get { return _wixFeatureRef; } }
		public WixElementWithIdsList<WixIconRef, WixAString> IconRef { get { return _wixIconRef; } }
		public WixElementWithIdsList<WixPropertyRef, WixAString> PropertyRef { get { return _wixPropertyRef; } }
		public WixElementWithIdsList<WixUIRef, WixAString> UIRef { get { return _wixUIRef; } }


		/// <summary>
		/// The `new` AId hides the base member publicly and forwards both accessors, so it reads
		/// and writes the same stored id.
		/// </summary>
		public new WixAString AId
		{
			get { return base.AId; }
			set { base.AId = value; }
		}
		public WixAGuid AProductCode
		{
			get { return _wixaProductCode.Value; }
			set { _wixaProductCode.Value = value; }
		}
		public WixAYesNo ASupersede
		{
			get { return _wixaSupersede.Value; }
			set { _wixaSupersede.Value = value; }
		}
		public WixAString AVersion
		{
			get { return _wixaVersion.Value; }
			set { _wixaVersion.Value = value; }
		}
	}
}
