
/*
 * Models a WiX CopyFile element with an id, ten Optional attributes and no child elements. The
 * source can be given by directory, property or name, and the destination by directory, property,
 * or a long, plain or short name. Since every attribute is Optional, this class accepts any mix of
 * them, including none, and choosing a valid combination is left to callers.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixCopyFile
        : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Empty because CopyFile names no child elements.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        /// <summary>
        /// Delete is a yes/no flag; nothing here couples it to the source or destination
        /// attributes.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaDelete = new WixAttribute<WixAYesNo>("Delete", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDestinationDirectory = new WixAttribute<WixAString>("DestinationDirectory", WixAttributeNecessity.Optional);
        /// <summary>
        /// DestinationLongName and DestinationName share the WixALongFileName type, while
        /// DestinationShortName below uses WixAShortFileName, so each name attribute has its own
        /// file-name wrapper.
        /// </summary>
        protected WixAttribute<WixALongFileName> _wixaDestinationLongName = new WixAttribute<WixALongFileName>("DestinationLongName", WixAttributeNecessity.Optional);
        protected WixAttribute<WixALongFileName> _wixaDestinationName = new WixAttribute<WixALongFileName>("DestinationName", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDestinationProperty = new WixAttribute<WixAString>("DestinationProperty", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAShortFileName> _wixaDestinationShortName = new WixAttribute<WixAShortFileName>("DestinationShortName", WixAttributeNecessity.Optional);
        /// <summary>
        /// FileId is a plain string; this class does not check it against any File element.
        /// </summary>
        protected WixAttribute<WixAString> _wixaFileId = new WixAttribute<WixAString>("FileId", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaSourceDirectory = new WixAttribute<WixAString>("SourceDirectory", WixAttributeNecessity.Optional);
        /// <summary>
        /// SourceName is typed WixAWildCardLongFileName, unlike any destination name, so source and
        /// destination names use different wrapper types.
        /// </summary>
        protected WixAttribute<WixAWildCardLongFileName> _wixaSourceName = new WixAttribute<WixAWildCardLongFileName>("SourceName", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaSourceProperty = new WixAttribute<WixAString>("SourceProperty", WixAttributeNecessity.Optional);

        public WixCopyFile(WixElementBase wixParent)
            : base(wixParent, "CopyFile")
        { }

        public WixAYesNo ADelete
        {
            get { return _wixaDelete.Value; }
            set { _wixaDelete.Value = value; }
        }

        public WixAString ADestinationDirectory
        {
            get { return _wixaDestinationDirectory.Value; }
            set { _wixaDestinationDirectory.Value = value; }
        }

        public WixALongFileName ADestinationLongName
        {
            get { return _wixaDestinationLongName.Value; }
            set { _wixaDestinationLongName.Value = value; }
        }

        public WixALongFileName ADestinationName
        {
            get { return _wixaDestinationName.Value; }
            set { _wixaDestinationName.Value = value; }
        }

        public WixAString ADestinationProperty
        {
            get { return _wixaDestinationProperty.Value; }
            set { _wixaDestinationProperty.Value = value; }
        }

        public WixAShortFileName ADestinationShortName
        {
            get { return _wixaDestinationShortName.Value; }
            set { _wixaDestinationShortName.Value = value; }
        }

        public WixAString AFileId
        {
            get { return _wixaFileId.Value; }
            set { _wixaFileId.Value = value; }
        }

        /// <summary>
        /// The id is held by the base class as WixAString, and this property forwards both reads
        /// and writes to it.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }

        public WixAString ASourceDirectory
        {
            get { return _wixaSourceDirectory.Value; }
            set { _wixaSourceDirectory.Value = value; }
        }

        public WixAWildCardLongFileName ASourceName
        {
            get { return _wixaSourceName.Value; }
            set { _wixaSourceName.Value = value; }
        }

        public WixAString ASourceProperty
        {
            get { return _wixaSourceProperty.Value; }
            set { _wixaSourceProperty.Value = value; }
        }
    }
}
