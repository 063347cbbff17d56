/*
 * Models a ReplacePatch element whose only data is its Id, typed as a GUID through the generic
 * base's identifier parameter.
 */
namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixReplacePatch
	//===========================================================================
	public class WixReplacePatch : WixElementWithIdBase <WixAGuid>
	{
		#region Members

		public WixReplacePatch (WixElementBase wixParent) : base (wixParent, "ReplacePatch")
		{
		}
		protected override string[] _ElementOrderList
		{
			// Returns a new empty array on each call, so no child element names are ordered.
			get {return new string[]{
				};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixReplacePatch
		//---------------------------------------------------------------------------
		#endregion Constructor

		#region Attributes

		/// <summary>
		/// Id: AId
		/// 
		/// GUID identifier of the patch to be replaced.
		/// </summary>
		public new WixAGuid AId
		{
			// Hides the base AId with the same type and forwards both get and set, so the value
			// stays in the base's storage.
			get {return base.AId;}
			set {base.AId = value;}
		}
		#endregion Attributes
	}
}
