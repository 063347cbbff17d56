namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The DirectoryRef element connects a component, merge module or subdirectory with a Directory element that is probably not defined in the same source code file.
    /// </summary>
    public class WixDirectoryRef : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// The same first three child kinds as Directory, in the same order, but without
        /// SymbolPath.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { "Component", "Directory", "Merge" }; } }

        protected WixElementWithIdsList<WixComponent, WixAString> _wixComponent;
        public WixElementWithIdsList<WixComponent, WixAString> Component { get { return _wixComponent; } }

        protected WixElementWithIdsList<WixDirectory, WixAString> _wixDirectory;
        public WixElementWithIdsList<WixDirectory, WixAString> Directory { get { return _wixDirectory; } }

        protected WixElementWithIdsList<WixMerge, WixAString> _wixMerge;
        public WixElementWithIdsList<WixMerge, WixAString> Merge { get { return _wixMerge; } }

        /// <summary>
        /// A reference carries only DiskId, FileSource and src. The naming attributes belong to
        /// Directory itself.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaDiskId = new WixAttribute<WixAInt>("DiskId", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaFileSource = new WixAttribute<WixAString>("FileSource", WixAttributeNecessity.Optional);
        /// <summary>
        /// The lowercase "src" must match the XML attribute name exactly.
        /// </summary>
        protected WixAttribute<WixAString> _wixasrc = new WixAttribute<WixAString>("src", WixAttributeNecessity.Optional);

        public WixDirectoryRef(WixElementBase wixParent) : base(wixParent, "DirectoryRef") { }

        /// <summary>
        /// Optional integer.
        /// </summary>
        public WixAInt ADiskId
        {
            get { return _wixaDiskId.Value; }
            set { _wixaDiskId.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AFileSource
        {
            get { return _wixaFileSource.Value; }
            set { _wixaFileSource.Value = value; }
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
        public WixAString Asrc
        {
            get { return _wixasrc.Value; }
            set { _wixasrc.Value = value; }
        }
    }
}
