
/*
 * Models the WebServiceExtension element of the WiX IIS extension. Allow and File are Required,
 * while Description, Group and UIDeletable are Optional. The Id is forwarded to the base class,
 * there are no child elements, and the constructor sets the IIS extension schema namespace.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixWebServiceExtension : WixElementWithIdBase<WixAString>
    {
        #region Attributes

        /// <summary>
        /// Allow is a Required yes/no flag, so it is typed WixAYesNo rather than a string.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaAllow = new WixAttribute<WixAYesNo>("Allow", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
        /// <summary>
        /// File is the other Required attribute, stored as a plain string that this class does not
        /// check.
        /// </summary>
        protected WixAttribute<WixAString> _wixaFile = new WixAttribute<WixAString>("File", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaGroup = new WixAttribute<WixAString>("Group", WixAttributeNecessity.Optional);
        /// <summary>
        /// UIDeletable is an optional flag independent of Allow; nothing here relates the two.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaUIDeletable = new WixAttribute<WixAYesNo>("UIDeletable", WixAttributeNecessity.Optional);

        public WixAYesNo AAllow
        {
            get { return _wixaAllow.Value; }
            set { _wixaAllow.Value = value; }
        }
        public WixAString ADescription
        {
            get { return _wixaDescription.Value; }
            set { _wixaDescription.Value = value; }
        }
        public WixAString AFile
        {
            get { return _wixaFile.Value; }
            set { _wixaFile.Value = value; }
        }
        public WixAString AGroup
        {
            get { return _wixaGroup.Value; }
            set { _wixaGroup.Value = value; }
        }
        public new WixAString AId
        { 
            get { return base.AId; } 
            set { base.AId = value; } 
        }
        public WixAYesNo AUIDeletable
        {
            get { return _wixaUIDeletable.Value; }
            set { _wixaUIDeletable.Value = value; }
        }

        #endregion

        public WixWebServiceExtension(WixElementBase wixParent) : base(wixParent, "WebServiceExtension") 
        {
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        /// <summary>
        /// An empty array: this element declares no child element fields.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }      
    }
}
