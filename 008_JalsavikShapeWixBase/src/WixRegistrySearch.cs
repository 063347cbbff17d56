namespace Jalsavik.Shape.WixBase
{
	//===========================================================================
	// Class WixRegistrySearch
	//===========================================================================
	public class WixRegistrySearch : WixElementWithIdBase <WixAString>
	{
		#region Members

		/// <summary>
		/// Each search child is held as a single instance, not a list, so at most one of each kind
		/// can be referenced through these properties.
		/// </summary>
		protected WixDirectorySearch _wixDirectorySearch;
		protected WixDirectorySearchRef _wixDirectorySearchRef;
		protected WixFileSearch _wixFileSearch;
		protected WixFileSearchRef _wixFileSearchRef;

		/// <summary>
		/// Order of nested searches in the output: DirectorySearch, DirectorySearchRef, FileSearch,
		/// FileSearchRef.
		/// </summary>
		protected override string[] _ElementOrderList
		{
			get {return new string[]{
				"DirectorySearch",
				"DirectorySearchRef",
				"FileSearch",
				"FileSearchRef"};}
		}
		#endregion Members

		#region Constructor
		//---------------------------------------------------------------------------
		// WixRegistrySearch
		//---------------------------------------------------------------------------
		public WixRegistrySearch (WixElementBase wixParent) : base (wixParent, "RegistrySearch")
		{
		}
		#endregion Constructor


		#region Attributes

		public WixDirectorySearch DirectorySearch
		{
			get {return _wixDirectorySearch;}
		}
		
		public WixDirectorySearchRef DirectorySearchRef
		{
			get {return _wixDirectorySearchRef;}
		}
		
		public WixFileSearch FileSearch
		{
			get {return _wixFileSearch;}
		}
		
		public WixFileSearchRef FileSearchRef
		{
			get {return _wixFileSearchRef;}
		}

		/// <summary>
		/// Id: AId
		/// 
		/// An identifier for this registry search. Used to specify which
		/// of several searches should be performed when referencing results
		/// from a search.
		/// </summary>
		public new WixAString AId
		{
			// Redeclared with "new" only to attach the summary. The value is stored by
			// WixElementWithIdBase.
			get {return base.AId;}
			set {base.AId = value;}
		}

		/// <summary>
		/// Key: AString
		/// 
		/// The keyname of the registry key to search for.
		/// </summary>
		public WixAString AKey
		{
			get {return _wixaKey.Value;}
			set {_wixaKey.Value = value;}
		}
		/// <summary>
		/// Key is required, as are Root and Type, while Name and Win64 are optional.
		/// </summary>
		protected WixAttribute <WixAString> _wixaKey = new WixAttribute <WixAString>
			("Key", WixAttributeNecessity.Required);

		/// <summary>
		/// Name: AString
		/// 
		/// The name inside the registry key to search for. If this
		/// attribute is unspecified, this element searches for keys,
		/// and if it's specified this element searches for name/value
		/// pairs.
		/// </summary>
		public WixAString AName
		{
			get {return _wixaName.Value;}
			set {_wixaName.Value = value;}
		}
		/// <summary>
		/// Whether Name is present decides whether the search looks for a key or for a name/value
		/// pair, according to the summary.
		/// </summary>
		protected WixAttribute <WixAString> _wixaName = new WixAttribute <WixAString>
			("Name", WixAttributeNecessity.Optional);

		/// <summary>
		/// Root: ARegistrySearchRoot
		/// 
		/// The root key for the registry value. See Microsoft MSDN for a
		/// detailed discussion of these keys.
		/// </summary>
		public WixAEnum <WixAET_RegistrySearch_Root> ARoot
		{
			get {return _wixaRoot.Value;}
			set {_wixaRoot.Value = value;}
		}
		/// <summary>
		/// Root uses the enum for RegistrySearch rather than WixARegistryRoot, so values cannot be
		/// passed between the two types without conversion.
		/// </summary>
		protected WixAttribute <WixAEnum <WixAET_RegistrySearch_Root>> _wixaRoot = new WixAttribute <WixAEnum <WixAET_RegistrySearch_Root>>
			("Root", WixAttributeNecessity.Required);

		/// <summary>
		/// Type: ARegistrySearchType
		/// 
		/// Specifies what to return as the search result. This can be
		/// the value of the destination name/value pair, the directory
		/// where the registry key exists or the full file path referenced
		/// in the key. If the file path is used and the version or language
		/// of the file is present in the key, the file is searched for
		/// versioning information.
		/// </summary>
		public WixAEnum <WixAET_RegistrySearch_Type> AType
		{
			get {return _wixaType.Value;}
			set {_wixaType.Value = value;}
		}
		/// <summary>
		/// Type is required and selects what the search returns.
		/// </summary>
		protected WixAttribute <WixAEnum <WixAET_RegistrySearch_Type>> _wixaType = new WixAttribute <WixAEnum <WixAET_RegistrySearch_Type>>
			("Type", WixAttributeNecessity.Required);

		/// <summary>
		/// Win64: AYesNo
		/// 
		/// Specifies whether to include (yes) 64-bit registry views as
		/// well as the default registry views in this search.
		/// </summary>
		public WixAYesNo AWin64
		{
			get {return _wixaWin64.Value;}
			set {_wixaWin64.Value = value;}
		}
		protected WixAttribute <WixAYesNo> _wixaWin64 = new WixAttribute <WixAYesNo>
			("Win64", WixAttributeNecessity.Optional);
		#endregion Attributes
	}
}
