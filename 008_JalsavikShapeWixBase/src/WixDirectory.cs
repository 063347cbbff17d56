/*
 * Models a Directory element whose Id is held by the base class and whose children sit in four
 * collections: components, nested directories, merges and symbol paths. Ten attribute fields each
 * pair an XML attribute name with the Optional flag. The A-prefixed properties only pass Value
 * through to these fields. Name-like attributes are typed as long or short file names, DiskId as
 * an integer and the generation seed as a Guid.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// DIRECTORY
    /// The Directory element defines an installation directory. 
    /// It is usually a child element of the real and virtual target directories. 
    /// Child Directory elements can be nested to arbitrary depth to specify the directory structure on your installation target.
    /// </summary>
    public class WixDirectory : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// The four names follow the same order as the four child collection fields declared below.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { "Component", "Directory", "Merge", "SymbolPath" }; } }

        /// <summary>
        /// Components are held in a WixElementWithIdsList keyed by WixAString, matching the Id type
        /// this class itself uses.
        /// </summary>
        protected WixElementWithIdsList<WixComponent, WixAString> _wixComponent;
        public WixElementWithIdsList<WixComponent, WixAString> Component { get { return _wixComponent; } }

        /// <summary>
        /// The list's element type is WixDirectory itself, which is what allows the tree of
        /// directories to be built.
        /// </summary>
        protected WixElementWithIdsList<WixDirectory, WixAString> _wixDirectory;
        public WixElementWithIdsList<WixDirectory, WixAString> Directory { get { return _wixDirectory; } }

        protected WixElementWithIdsList<WixMerge, WixAString> _wixMerge;
        public WixElementWithIdsList<WixMerge, WixAString> Merge { get { return _wixMerge; } }

        /// <summary>
        /// SymbolPath uses WixElementsList with no Id type parameter, unlike the other three child
        /// collections.
        /// </summary>
        protected WixElementsList<WixSymbolPath> _wixSymbolPath;
        public WixElementsList<WixSymbolPath> SymbolPath { get { return _wixSymbolPath; } }

        /// <summary>
        /// The seed is typed as WixAGuid, so its property exchanges that Guid wrapper rather than a
        /// string.
        /// </summary>
        protected WixAttribute<WixAGuid> _wixaComponentGuidGenerationSeed = new WixAttribute<WixAGuid>("ComponentGuidGenerationSeed", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaDiskId = new WixAttribute<WixAInt>("DiskId", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaFileSource = new WixAttribute<WixAString>("FileSource", WixAttributeNecessity.Optional);
        /// <summary>
        /// LongName, LongSource, Name and SourceName use WixALongFileName. ShortName and
        /// ShortSourceName use WixAShortFileName, so the two name families take different wrapper
        /// types.
        /// </summary>
        protected WixAttribute<WixALongFileName> _wixaLongName = new WixAttribute<WixALongFileName>("LongName", WixAttributeNecessity.Optional);
        protected WixAttribute<WixALongFileName> _wixaLongSource = new WixAttribute<WixALongFileName>("LongSource", WixAttributeNecessity.Optional);
        protected WixAttribute<WixALongFileName> _wixaName = new WixAttribute<WixALongFileName>("Name", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAShortFileName> _wixaShortName = new WixAttribute<WixAShortFileName>("ShortName", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAShortFileName> _wixaShortSourceName = new WixAttribute<WixAShortFileName>("ShortSourceName", WixAttributeNecessity.Optional);
        protected WixAttribute<WixALongFileName> _wixaSourceName = new WixAttribute<WixALongFileName>("SourceName", WixAttributeNecessity.Optional);
        /// <summary>
        /// The XML attribute name is the lowercase "src", and the property Asrc keeps that
        /// spelling.
        /// </summary>
        protected WixAttribute<WixAString> _wixasrc = new WixAttribute<WixAString>("src", WixAttributeNecessity.Optional);

        /// <summary>
        /// Passes the parent and the element name "Directory" to the Id-aware base. The attribute
        /// fields are already built by their initialisers at that point.
        /// </summary>
        public WixDirectory(WixElementBase wixParent) : base(wixParent, "Directory") { }

        /// <summary>
        /// Optional Guid.
        /// </summary>
        public WixAGuid AComponentGuidGenerationSeed
        {
            get { return _wixaComponentGuidGenerationSeed.Value; }
            set { _wixaComponentGuidGenerationSeed.Value = value; }
        }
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
            // Forwards to the base-class Id, so the Id is stored there and not in one of this
            // class's attribute fields.
            get { return base.AId; }
            set { base.AId = value; }
        }
        /// <summary>
        /// Optional LongFileName.
        /// </summary>
        public WixALongFileName ALongName
        {
            get { return _wixaLongName.Value; }
            set { _wixaLongName.Value = value; }
        }
        /// <summary>
        /// Optional LongFileName.
        /// </summary>
        public WixALongFileName ALongSource
        {
            get { return _wixaLongSource.Value; }
            set { _wixaLongSource.Value = value; }
        }
        /// <summary>
        /// Optional LongFileName.
        /// </summary>
        public WixALongFileName AName
        {
            // Name is optional and typed as a long file name, the same as LongName.
            get { return _wixaName.Value; }
            set { _wixaName.Value = value; }
        }
        /// <summary>
        /// Optional ShortFileName.
        /// </summary>
        public WixAShortFileName AShortName
        {
            get { return _wixaShortName.Value; }
            set { _wixaShortName.Value = value; }
        }
        /// <summary>
        /// Optional ShortFileName.
        /// </summary>
        public WixAShortFileName AShortSourceName
        {
            get { return _wixaShortSourceName.Value; }
            set { _wixaShortSourceName.Value = value; }
        }
        /// <summary>
        /// Optional LongFileName.
        /// </summary>
        public WixALongFileName ASourceName
        {
            get { return _wixaSourceName.Value; }
            set { _wixaSourceName.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString Asrc
        {
            // Passes Value through to the lowercase src field like every other attribute property
            // here.
            get { return _wixasrc.Value; }
            set { _wixasrc.Value = value; }
        }
    }
}
