/*
 * Models a DirectorySearchRef element. Its Id comes from the base class, and its two optional
 * string attributes, Parent and Path, are held in attribute fields. Four single child slots each
 * hold one nested DirectorySearch, DirectorySearchRef, FileSearch or FileSearchRef, rather than a
 * list. The A-prefixed properties only read and write Value on those fields or on the base Id.
 */
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The DirectorySearchRef element references a DirectorySearch element declared elsewhere.
    /// </summary>
    public class WixDirectorySearchRef : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// The four names line up in order with the four single child fields below.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { "DirectorySearch", "DirectorySearchRef", "FileSearch", "FileSearchRef" }; } }

        protected WixDirectorySearch _wixDirectorySearch;
        public WixDirectorySearch DirectorySearch { get { return _wixDirectorySearch; } }

        /// <summary>
        /// This slot has the class's own type, so one reference can hold another beneath it.
        /// </summary>
        protected WixDirectorySearchRef _wixDirectorySearchRef;
        public WixDirectorySearchRef DirectorySearchRef { get { return _wixDirectorySearchRef; } }

        protected WixFileSearch _wixFileSearch;
        public WixFileSearch FileSearch { get { return _wixFileSearch; } }

        protected WixFileSearchRef _wixFileSearchRef;
        public WixFileSearchRef FileSearchRef { get { return _wixFileSearchRef; } }

        /// <summary>
        /// Parent and Path are both optional strings.
        /// </summary>
        protected WixAttribute<WixAString> _wixaParent = new WixAttribute<WixAString>("Parent", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaPath = new WixAttribute<WixAString>("Path", WixAttributeNecessity.Optional);

        public WixDirectorySearchRef(WixElementBase wixParent) : base(wixParent, "DirectorySearchRef") { }

        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString AId
        {
            // Forwards to the base-class Id, which is stored outside this class's attribute
            // fields.
            get { return base.AId; }
            set { base.AId = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AParent
        {
            // Passes Value through to the optional Parent field.
            get { return _wixaParent.Value; }
            set { _wixaParent.Value = value; }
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
