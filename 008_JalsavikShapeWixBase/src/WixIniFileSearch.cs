using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixIniFileSearch
	/// <summary>
	/// Searches for a key's value in an .ini file.
	/// </summary>
	public class WixIniFileSearch : WixElementWithIdBase<WixAString>
	{
		#region DirectorySearch
		/// <summary>
		/// Each of these four search children is a single field, not a list, so each holds at most
		/// one instance.
		/// </summary>
		protected WixDirectorySearch _wixDirectorySearch;

		/// <summary>
		/// Defines a search to be conducted for a path in the file system.
		/// </summary>
		public WixDirectorySearch DirectorySearch
		{	get { return _wixDirectorySearch; }
		}
		#endregion
		#region DirectorySearchRef
		protected WixDirectorySearchRef _wixDirectorySearchRef;

		/// <summary>
		/// Reference to a DirectorySearch element defined elsewhere in the authoring.
		/// </summary>
		public WixDirectorySearchRef DirectorySearchRef
		{	get { return _wixDirectorySearchRef; }
		}
		#endregion
		#region FileSearch
		protected WixFileSearch _wixFileSearch;

		/// <summary>
		/// Define a search that will occur in the install setup.
		/// </summary>
		public WixFileSearch FileSearch
		{	get { return _wixFileSearch; }
		}
		#endregion
		#region FileSearchRef
		protected WixFileSearchRef _wixFileSearchRef;

		/// <summary>
		/// Reference to a search defined elsewhere in the file system.
		/// </summary>
		public WixFileSearchRef FileSearchRef
		{	get { return _wixFileSearchRef; }
		}
		#endregion
        /// <summary>
        /// This order decides the sequence of the children: DirectorySearch, DirectorySearchRef,
        /// FileSearch, then FileSearchRef.
        /// </summary>
        protected override string[] _ElementOrderList
        { get
            {
				string[] ret = new string[4];
				ret[0] = "DirectorySearch";
				ret[1] = "DirectorySearchRef";
				ret[2] = "FileSearch";
				ret[3] = "FileSearchRef";
            	return ret;
            }    }

		/// <summary>
		/// No namespace is set, so IniFileSearch keeps the base class's default namespace.
		/// </summary>
		public WixIniFileSearch(WixElementBase wixParent) : base(wixParent, "IniFileSearch")
        {
        }

		#region Attributes
        /// <summary>
        /// These attribute declarations come after the constructor, but field initialisers still
        /// run before the constructor body, so they are ready by the time it executes.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaField = new WixAttribute<WixAInt>("Field",WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaKey = new WixAttribute<WixAString>("Key",WixAttributeNecessity.Required);
        protected WixAttribute<WixALongFileName> _wixaLongName = new WixAttribute<WixALongFileName>("LongName",WixAttributeNecessity.Optional);
        protected WixAttribute<WixALongFileName> _wixaName = new WixAttribute<WixALongFileName>("Name",WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaSection = new WixAttribute<WixAString>("Section",WixAttributeNecessity.Required);
        protected WixAttribute<WixAShortFileName> _wixaShortName = new WixAttribute<WixAShortFileName>("ShortName",WixAttributeNecessity.Optional);
        /// <summary>
        /// Type is an optional enumeration that chooses what kind of value the search returns.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_IniFileSearch_Type>> _wixaType = new WixAttribute<WixAEnum<WixAET_IniFileSearch_Type>>("Type",WixAttributeNecessity.Optional);
        /// <summary>
        /// Optional number of the field to use.
        ///
        /// Attribute type: xs:int
        /// </summary>
        public WixAInt AField
        {	get { return _wixaField.Value; }
			set { _wixaField.Value = value; }
		}

        /// <summary>
        /// Required identifier.
        /// Identifier for this element.
        ///
        /// Attribute type: xs:string, 72 character maximum
        /// </summary>
        public new WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }

        /// <summary>
        /// Required key within the section to search for.
        /// </summary>
        public WixAString AKey
        {	get { return _wixaKey.Value; }
			set { _wixaKey.Value = value; }
		}

        /// <summary>
        /// Long file name of the .ini file being searched.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixALongFileName ALongName
        {	get { return _wixaLongName.Value; }
			set { _wixaLongName.Value = value; }
		}

        /// <summary>
        /// Required name of the .ini file being searched.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixALongFileName AName
        {	get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}

        /// <summary>
        /// Section in the specified iniFile.
        /// </summary>
        public WixAString ASection
        {	get { return _wixaSection.Value; }
			set { _wixaSection.Value = value; }
		}

        /// <summary>
        /// Short file name of the .ini file being searched.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAShortFileName AShortName
        {	get { return _wixaShortName.Value; }
			set { _wixaShortName.Value = value; }
		}

        /// <summary>
        /// Type of value to be returned.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAEnum<WixAET_IniFileSearch_Type> AType
        {	get { return _wixaType.Value; }
			set { _wixaType.Value = value; }
		}
        #endregion
	}
	#endregion

}
