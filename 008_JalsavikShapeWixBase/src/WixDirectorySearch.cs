namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The DirectorySearch element specifies how to search for a directory. 
    /// Directories may be configured to search relative to other directories.
    /// If located, the Signature will set to the full qualified path of the directory located.
    /// </summary>
    public class WixDirectorySearch : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Each of the four child kinds is held as a single field, so at most one of each is
        /// modelled, in this order.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { "DirectorySearch", "DirectorySearchRef", "FileSearch", "FileSearchRef" }; } }

        /// <summary>
        /// A DirectorySearch may contain another DirectorySearch, which lets searches nest.
        /// </summary>
        protected WixDirectorySearch _wixDirectorySearch;
        public WixDirectorySearch DirectorySearch { get { return _wixDirectorySearch; } }

        protected WixDirectorySearchRef _wixDirectorySearchRef;
        public WixDirectorySearchRef DirectorySearchRef { get { return _wixDirectorySearchRef; } }

        protected WixFileSearch _wixFileSearch;
        public WixFileSearch FileSearch { get { return _wixFileSearch; } }

        protected WixFileSearchRef _wixFileSearchRef;
        public WixFileSearchRef FileSearchRef { get { return _wixFileSearchRef; } }


        protected WixAttribute<WixAYesNo> _wixaAssignToProperty = new WixAttribute<WixAYesNo>("AssignToProperty", WixAttributeNecessity.Optional);
        /// <summary>
        /// Depth is an integer and is optional. When it is unset, no depth is written.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaDepth = new WixAttribute<WixAInt>("Depth", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaPath = new WixAttribute<WixAString>("Path", WixAttributeNecessity.Optional);

        public WixDirectorySearch(WixElementBase wixParent) : base(wixParent, "DirectorySearch") { }

        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AAssignToProperty
        {
            get { return _wixaAssignToProperty.Value; }
            set { _wixaAssignToProperty.Value = value; }
        }
        /// <summary>
        /// Optional integer.
        /// </summary>
        public WixAInt ADepth
        {
            get { return _wixaDepth.Value; }
            set { _wixaDepth.Value = value; }
        }
        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString APath
        {
            get { return _wixaPath.Value; }
            set { _wixaPath.Value = value; }
        }
    }
}
