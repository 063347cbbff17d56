namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRegistrySearchRef
	//===========================================================================
	public class WixRegistrySearchRef : WixElementWithIdBase <WixAString>
	{
		#region Members

		/// <summary>
		/// Has no child elements; the element carries only its Id.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get {return new string[]{
				};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixRegistrySearchRef
		//---------------------------------------------------------------------------
		public WixRegistrySearchRef (WixElementBase wixParent) : base (wixParent, "RegistrySearchRef")
		{
		}
		#endregion Constructor

		#region Attributes

		/// <summary>
		/// Id: AId
		/// 
		/// A reference to the identifying attribute for this registry
		/// search. When this operator is used, the search associated with
		/// the registry search's Id attribute is performed.
		/// </summary>
		public new WixAString AId
		{
			// The Id must match the Id of a RegistrySearch that is defined elsewhere in the
			// document. Nothing in this class checks that.
			get {return base.AId;}
			set {base.AId = value;}
		}
		#endregion Attributes
	}
}
