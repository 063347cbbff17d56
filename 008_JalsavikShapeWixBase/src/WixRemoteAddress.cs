/*
 * Models a RemoteAddress element whose value is its text content and which is placed in an
 * extension XML namespace instead of the default one.
 */
namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRemoteAddress
	//===========================================================================
	public class WixRemoteAddress : WixElementBase
	{
		#region Members

		public WixRemoteAddress (WixElementBase wixParent) : base (wixParent, "RemoteAddress")
		{
			// This is assigned in the constructor body, so it takes effect only after the base
			// constructor has run with the element name.
			_xmlNamespace = "http://schemas.microsoft.com/wix/FirewallExtension";
		}
		protected override string[] _ElementOrderList
		{
			// Returns a new empty array on each call, so no child element names are given an
			// order.
			get {return new string[]{
				};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixRemoteAddress
		//---------------------------------------------------------------------------
		#endregion Constructor

		#region Attributes
		public string InnerText
		{
			get {return _xmlNode.InnerText;}
			set {_xmlNode.InnerText = value;}
		}
		#endregion Attributes
	}
}
