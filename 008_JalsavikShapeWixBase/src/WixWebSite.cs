
/*
 * Models the WebSite element of the WiX IIS extension, the largest of these IIS classes: eleven
 * attributes, of which only Description is Required, and ten child collections. Keyed children
 * such as WebAddress or WebDir are held in WixElementWithIdsList keyed by WixAString, while
 * HttpHeader and WebError use a plain WixElementsList. Each collection is exposed through a
 * get-only property. _ElementOrderList gives the child element names in a fixed sequence that
 * differs from the field order, and the constructor places the element in the IIS extension schema
 * namespace.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixWebSite : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Fields are alphabetical by child name; _ElementOrderList keeps its own separate
        /// sequence, so a new child type would be added as a field, a property and, to be listed, a
        /// name in that array.
        /// </summary>
        protected WixElementWithIdsList<WixCertificateRef, WixAString> _wixCertificateRef;
        protected WixElementsList<WixHttpHeader> _wixHttpHeader;
        protected WixElementWithIdsList<WixMimeMap, WixAString> _wixMimeMap;
        protected WixElementWithIdsList<WixWebAddress, WixAString> _wixWebAddress;
        protected WixElementWithIdsList<WixWebApplication, WixAString> _wixWebApplication;
        protected WixElementWithIdsList<WixWebDir, WixAString> _wixWebDir;
        /// <summary>
        /// WebDirProperties is held here as a list and also as the single child of each WixWebDir,
        /// so the same element type appears at two levels of the tree.
        /// </summary>
        protected WixElementWithIdsList<WixWebDirProperties, WixAString> _wixWebDirProperties;
        /// <summary>
        /// WixWebError derives from WixElementBase and has no Id, so its children sit in a plain
        /// list rather than a with-ids list.
        /// </summary>
        protected WixElementsList<WixWebError> _wixWebError;
        protected WixElementWithIdsList<WixWebFilter, WixAString> _wixWebFilter;
        protected WixElementWithIdsList<WixWebVirtualDir, WixAString> _wixWebVirtualDir;

        #region Attributes

        protected WixAttribute<WixAYesNo> _wixaAutoStart = new WixAttribute<WixAYesNo>("AutoStart", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaConfigureIfExists = new WixAttribute<WixAYesNo>("ConfigureIfExists", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaConnectionTimeout = new WixAttribute<WixAInt>("ConnectionTimeout", WixAttributeNecessity.Optional);
        /// <summary>
        /// Description is the only attribute of this element marked Required.
        /// </summary>
        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaDirectory = new WixAttribute<WixAString>("Directory", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDirProperties = new WixAttribute<WixAString>("DirProperties", WixAttributeNecessity.Optional);
        /// <summary>
        /// Sequence is an integer and SiteId a string; this class parses neither.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaSequence = new WixAttribute<WixAInt>("Sequence", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaSiteId = new WixAttribute<WixAString>("SiteId", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaStartOnInstall = new WixAttribute<WixAYesNo>("StartOnInstall", WixAttributeNecessity.Optional);
        /// <summary>
        /// The WebApplication attribute and the WebApplication child collection share a name but
        /// are separate: the attribute is a plain string, and setting it adds nothing to the
        /// collection.
        /// </summary>
        protected WixAttribute<WixAString> _wixaWebApplication = new WixAttribute<WixAString>("WebApplication", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaWebLog = new WixAttribute<WixAString>("WebLog", WixAttributeNecessity.Optional);

        public WixAYesNo AAutoStart
        {
            get { return _wixaAutoStart.Value; }
            set { _wixaAutoStart.Value = value; }
        }
        public WixAYesNo AConfigureIfExists
        {
            get { return _wixaConfigureIfExists.Value; }
            set { _wixaConfigureIfExists.Value = value; }
        }
        public WixAInt AConnectionTimeout
        {
            get { return _wixaConnectionTimeout.Value; }
            set { _wixaConnectionTimeout.Value = value; }
        }
        public WixAString ADescription
        {
            get { return _wixaDescription.Value; }
            set { _wixaDescription.Value = value; }
        }
        public WixAString ADirectory
        {
            get { return _wixaDirectory.Value; }
            set { _wixaDirectory.Value = value; }
        }
        public WixAString ADirProperties
        {
            get { return _wixaDirProperties.Value; }
            set { _wixaDirProperties.Value = value; }
        }
        public new WixAString AId
        { 
            get { return base.AId; } 
            set { base.AId = value; } 
        }
        public WixAInt ASequence
        {
            get { return _wixaSequence.Value; }
            set { _wixaSequence.Value = value; }
        }
        public WixAString ASiteId
        {
            get { return _wixaSiteId.Value; }
            set { _wixaSiteId.Value = value; }
        }
        public WixAYesNo AStartOnInstall
        {
            get { return _wixaStartOnInstall.Value; }
            set { _wixaStartOnInstall.Value = value; }
        }
        public WixAString AWebApplication
        {
            get { return _wixaWebApplication.Value; }
            set { _wixaWebApplication.Value = value; }
        }
        public WixAString AWebLog
        {
            get { return _wixaWebLog.Value; }
            set { _wixaWebLog.Value = value; }
        }

        #endregion

        #region Elements

        /// <summary>
        /// Each collection property is get-only, so callers change children through the list object
        /// and cannot swap in a different list.
        /// </summary>
        public WixElementWithIdsList<WixCertificateRef, WixAString> CertificateRef { get { return _wixCertificateRef; } }
        public WixElementsList<WixHttpHeader> HttpHeader { get { return _wixHttpHeader; } }
        public WixElementWithIdsList<WixMimeMap, WixAString> MimeMap { get { return _wixMimeMap; } }
        public WixElementWithIdsList<WixWebAddress, WixAString> WebAddress { get { return _wixWebAddress; } }
        public WixElementWithIdsList<WixWebApplication, WixAString> WebApplication { get { return _wixWebApplication; } }
        public WixElementWithIdsList<WixWebDir, WixAString> WebDir { get { return _wixWebDir; } }
        public WixElementWithIdsList<WixWebDirProperties, WixAString> WebDirProperties { get { return _wixWebDirProperties; } }
        public WixElementsList<WixWebError> WebError { get { return _wixWebError; } }
        public WixElementWithIdsList<WixWebFilter, WixAString> WebFilter { get { return _wixWebFilter; } }
        public WixElementWithIdsList<WixWebVirtualDir, WixAString> WebVirtualDir { get { return _wixWebVirtualDir; } }

        #endregion

        public WixWebSite(WixElementBase wixParent) : base(wixParent, "WebSite") 
        {
            // Assigned after the base constructor has run, so this namespace replaces whatever the
            // base left in _xmlNamespace.
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        protected override string[] _ElementOrderList 
        { 
            get 
            { 
                // A fresh array is built on every read. As an example of how it differs from field
                // order, CertificateRef is the first field but comes fifth here, after WebAddress,
                // WebApplication, WebDirProperties and MimeMap.
                return new string[] 
                { 
                    "WebAddress",
                    "WebApplication",
                    "WebDirProperties",
                    "MimeMap",
                    "CertificateRef",
                    "HttpHeader",
                    "WebDir",
                    "WebError",
                    "WebFilter",
                    "WebVirtualDir"
                }; 
            } 
        }   
        
    }
}
