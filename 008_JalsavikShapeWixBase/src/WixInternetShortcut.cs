/*
 * Models the InternetShortcut element. It has a string Id, required Name and Target attributes, an
 * optional Directory attribute and an optional Type attribute restricted to the
 * WixAET_InternetShortcut_Type enum. Unlike the other elements nearby, its constructor replaces
 * the element's XML namespace after the base constructor runs. It has no child elements.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
	/// <summary>
	/// Wix InternetShortcut element
	/// </summary>
	public class WixInternetShortcut : WixElementWithIdBase<WixAString>
	{
		#region Protected stuff
		/// <summary>
		/// An empty array, since this element lists no children.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get
			{
				return new string[]
					{
					};
			}
		}

		protected WixAttribute<WixAString> _wixaDirectory = new WixAttribute<WixAString>("Directory", WixAttributeNecessity.Optional);
		protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
		/// <summary>
		/// Target and Name are the two Required attributes. Directory and Type may be left unset.
		/// </summary>
		protected WixAttribute<WixAString> _wixaTarget = new WixAttribute<WixAString>("Target", WixAttributeNecessity.Required);
		/// <summary>
		/// Wrapping the enum in WixAEnum restricts AType to members of WixAET_InternetShortcut_Type
		/// rather than free text.
		/// </summary>
		protected WixAttribute<WixAEnum<WixAET_InternetShortcut_Type>> _wixaType = new WixAttribute<WixAEnum<WixAET_InternetShortcut_Type>>("Type", WixAttributeNecessity.Optional);
		#endregion

		public WixInternetShortcut(WixElementBase wixParent)
			: base(wixParent, "InternetShortcut")
		{
			// Runs after base(wixParent, "InternetShortcut"), so this namespace replaces whatever
			// value the base constructor left in _xmlNamespace.
			_xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
		}

		#region Public members

		/// <summary>
		/// ADirectory attribute
		/// </summary>
		public WixAString ADirectory { get { return _wixaDirectory.Value; } set { _wixaDirectory.Value = value; } }

		/// <summary>
		/// AId attribute
		/// </summary>
		public new WixAString AId { get { return base.AId; } set { base.AId = value; } }

		/// <summary>
		/// AName attribute
		/// </summary>
		public WixAString AName { get { return _wixaName.Value; } set { _wixaName.Value = value; } }

		/// <summary>
		/// ATarget attribute
		/// </summary>
		public WixAString ATarget { get { return _wixaTarget.Value; } set { _wixaTarget.Value = value; } }

		/// <summary>
		/// AType attribute
		/// </summary>
		public WixAEnum<WixAET_InternetShortcut_Type> AType { get { return _wixaType.Value; } set { _wixaType.Value = value; } }

		#endregion
	}
}
