namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixReserveCost
	//===========================================================================
	public class WixReserveCost : WixElementWithIdBase <WixAString>
	{
		#region Members

		/// <summary>
		/// The Id is held by WixElementWithIdBase&lt;WixAString&gt;.
		/// </summary>
		public WixReserveCost (WixElementBase wixParent) : base (wixParent, "ReserveCost")
		{
		}
		protected override string[] _ElementOrderList
		{
			get {return new string[]{
				};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixReserveCost
		//---------------------------------------------------------------------------
		#endregion Constructor


		#region Attributes

		/// <summary>
		/// Directory: AString
		/// 
		/// Unique identifier for directory, 4 serializations: WiX elements'
		/// id attributes that reference a directory use the directory
		/// element's full pathHierarchy location determines the default
		/// (long file name) path in the full product install Diskid
		/// determines the cabinet file or disk a file belongs to
		/// </summary>
		public WixAString ADirectory
		{
			get {return _wixaDirectory.Value;}
			set {_wixaDirectory.Value = value;}
		}
		/// <summary>
		/// Optional. It is the directory that the reserved space is charged to.
		/// </summary>
		protected WixAttribute <WixAString> _wixaDirectory = new WixAttribute <WixAString>
			("Directory", WixAttributeNecessity.Optional);

		/// <summary>
		/// Id: AId
		/// 
		/// Identifier of the reserve cost element.
		/// </summary>
		public new WixAString AId
		{
			get {return base.AId;}
			set {base.AId = value;}
		}

		/// <summary>
		/// RunFromSource: ACost
		/// 
		/// File size required if installed to run from the source location.
		/// </summary>
		public WixAInt ARunFromSource
		{
			get {return _wixaRunFromSource.Value;}
			set {_wixaRunFromSource.Value = value;}
		}
		/// <summary>
		/// Both cost values are required integers. For example, RunLocal=1000 with RunFromSource=0
		/// reserves space only for a local install.
		/// </summary>
		protected WixAttribute <WixAInt> _wixaRunFromSource = new WixAttribute <WixAInt>
			("RunFromSource", WixAttributeNecessity.Required);

		/// <summary>
		/// RunLocal: ACost
		/// 
		/// File size required if installed to run from the local hard
		/// drive.
		/// </summary>
		public WixAInt ARunLocal
		{
			get {return _wixaRunLocal.Value;}
			set {_wixaRunLocal.Value = value;}
		}
		protected WixAttribute <WixAInt> _wixaRunLocal = new WixAttribute <WixAInt>
			("RunLocal", WixAttributeNecessity.Required);
		#endregion Attributes
	}
}
