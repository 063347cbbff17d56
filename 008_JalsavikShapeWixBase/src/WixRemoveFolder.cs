namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRemoveFolder
	//===========================================================================
	public class WixRemoveFolder : WixElementWithIdBase <WixAString>
	{
		#region Members

		/// <summary>
		/// The base class is WixElementWithIdBase&lt;WixAString&gt;, so the Id is held by the base.
		/// </summary>
		public WixRemoveFolder (WixElementBase wixParent) : base (wixParent, "RemoveFolder")
		{
		}
		/// <summary>
		/// Has no child elements.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get {return new string[]{
				};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixRemoveFolder
		//---------------------------------------------------------------------------
		#endregion Constructor


		#region Attributes

		/// <summary>
		/// Directory: AString
		/// 
		/// The identifier for the directory to be removed.
		/// </summary>
		public WixAString ADirectory
		{
			get {return _wixaDirectory.Value;}
			set {_wixaDirectory.Value = value;}
		}
		/// <summary>
		/// Directory and Property are both optional. Neither one is required to be present.
		/// </summary>
		protected WixAttribute <WixAString> _wixaDirectory = new WixAttribute <WixAString>
			("Directory", WixAttributeNecessity.Optional);

		/// <summary>
		/// Id: AId
		/// 
		/// An identifier that uniquely identifies this tuple within the
		/// scope of the WixAString table.
		/// </summary>
		public new WixAString AId
		{
			get {return base.AId;}
			set {base.AId = value;}
		}

		/// <summary>
		/// On: AOn
		/// 
		/// Indicates whether the directory should be removed on installation
		/// or uninstallation.
		/// </summary>
		public WixAEnum <WixAET_RemoveFolder_On> AOn
		{
			get {return _wixaOn.Value;}
			set {_wixaOn.Value = value;}
		}
		/// <summary>
		/// On is required, as it is for RemoveFile.
		/// </summary>
		protected WixAttribute <WixAEnum <WixAET_RemoveFolder_On>> _wixaOn = new WixAttribute <WixAEnum <WixAET_RemoveFolder_On>>
			("On", WixAttributeNecessity.Required);

		/// <summary>
		/// Property: APropId
		/// 
		/// The property applied to the directory.
		/// </summary>
		public WixAString AProperty
		{
			get {return _wixaProperty.Value;}
			set {_wixaProperty.Value = value;}
		}
		protected WixAttribute <WixAString> _wixaProperty = new WixAttribute <WixAString>
			("Property", WixAttributeNecessity.Optional);
		#endregion Attributes
	}
}
