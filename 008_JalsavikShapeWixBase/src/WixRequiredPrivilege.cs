/*
 * Models a RequiredPrivilege element that carries only its tag name, with no attributes or child
 * elements of its own.
 */
namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRequiredPrivilege
	//===========================================================================
	public class WixRequiredPrivilege : WixElementBase
	{
		#region Members

		public WixRequiredPrivilege (WixElementBase wixParent) : base (wixParent, "RequiredPrivilege")
		{
		}
		protected override string[] _ElementOrderList
		{
			// Returns an empty list, so no child elements are given an order.
			get {return new string[]{
				};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixRequiredPrivilege
		//---------------------------------------------------------------------------
		#endregion Constructor
	}
}
