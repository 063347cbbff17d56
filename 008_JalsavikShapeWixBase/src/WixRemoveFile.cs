namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRemoveFile
	//===========================================================================
	public class WixRemoveFile : WixElementWithIdBase <WixAString>
	{
		#region Members

		/// <summary>
		/// The base class is WixElementWithIdBase&lt;WixAString&gt;, so the Id is stored and
		/// written by the base.
		/// </summary>
		public WixRemoveFile (WixElementBase wixParent) : base (wixParent, "RemoveFile")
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
		// WixRemoveFile
		//---------------------------------------------------------------------------
		#endregion Constructor


		#region Attributes

		/// <summary>
		/// Directory: AString
		/// 
		/// The identifier for the directory containing the file(s)
		/// to be removed.
		/// </summary>
		public WixAString ADirectory
		{
			get {return _wixaDirectory.Value;}
			set {_wixaDirectory.Value = value;}
		}
		/// <summary>
		/// Optional. It names the directory that holds the files, and the Property attribute below
		/// is also optional.
		/// </summary>
		protected WixAttribute <WixAString> _wixaDirectory = new WixAttribute <WixAString>
			("Directory", WixAttributeNecessity.Optional);

		/// <summary>
		/// Id: AId
		/// 
		/// An identifier that uniquely identifies this tuple within the
		/// scope of the WixAString table. If one element is provided follow
		/// the link to the item that will install or uninstall a file.
		/// *Table Column Key Table RemoveFile Id Primary File
		/// Remove.FileKey File
		/// </summary>
		public new WixAString AId
		{
			get {return base.AId;}
			set {base.AId = value;}
		}

		/// <summary>
		/// LongName: AWildCardLongFileName
		/// 
		/// The name of the file before the equals sign (=) or the first
		/// file name if using a wildcard file name.
		/// </summary>
		public WixAWildCardLongFileName ALongName
		{
			get {return _wixaLongName.Value;}
			set {_wixaLongName.Value = value;}
		}
		/// <summary>
		/// Optional long name, using the same wildcard file name type as Name.
		/// </summary>
		protected WixAttribute <WixAWildCardLongFileName> _wixaLongName = new WixAttribute <WixAWildCardLongFileName>
			("LongName", WixAttributeNecessity.Optional);

		/// <summary>
		/// Name: AWildCardLongFileName
		/// 
		/// The name of the file to be removed. Wildcards (* and ?)
		/// may be used.
		/// </summary>
		public WixAWildCardLongFileName AName
		{
			get {return _wixaName.Value;}
			set {_wixaName.Value = value;}
		}
		/// <summary>
		/// Name is required. Wildcards * and ? are accepted by the type name, as the summary says.
		/// </summary>
		protected WixAttribute <WixAWildCardLongFileName> _wixaName = new WixAttribute <WixAWildCardLongFileName>
			("Name", WixAttributeNecessity.Required);

		/// <summary>
		/// On: AOn
		/// 
		/// Indicates whether the file should be removed on installation
		/// or uninstallation. On=all, both on install and uninstall.
		/// </summary>
		public WixAEnum <WixAET_RemoveFile_On> AOn
		{
			get {return _wixaOn.Value;}
			set {_wixaOn.Value = value;}
		}
		/// <summary>
		/// On is required; it chooses install, uninstall or both.
		/// </summary>
		protected WixAttribute <WixAEnum <WixAET_RemoveFile_On>> _wixaOn = new WixAttribute <WixAEnum <WixAET_RemoveFile_On>>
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

		/// <summary>
		/// ShortName: AWildCardShortFileName
		/// 
		/// The 8.3 (short) name of the file to be removed. Wildcards
		/// (* and ?) may be used.
		/// </summary>
		public WixAWildCardShortFileName AShortName
		{
			get {return _wixaShortName.Value;}
			set {_wixaShortName.Value = value;}
		}
		/// <summary>
		/// The 8.3 short name, which may also use wildcards. It is optional.
		/// </summary>
		protected WixAttribute <WixAWildCardShortFileName> _wixaShortName = new WixAttribute <WixAWildCardShortFileName>
			("ShortName", WixAttributeNecessity.Optional);
		#endregion Attributes
	}
}
