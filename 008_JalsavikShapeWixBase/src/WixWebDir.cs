
/*
 * Models the WebDir element of the WiX IIS extension: three attributes of its own, an Id forwarded
 * to the base class, a single WebDirProperties child held as one object rather than a list, and
 * the IIS extension schema namespace set in the constructor.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixWebDir : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// A single child object, not a collection, so this field can refer to at most one
        /// WebDirProperties at a time.
        /// </summary>
        protected WixWebDirProperties _wixWebDirProperties;

        #region Attributes

        protected WixAttribute<WixAString> _wixaDirProperties = new WixAttribute<WixAString>("DirProperties", WixAttributeNecessity.Optional);
        /// <summary>
        /// Path is the only attribute declared here that is marked Required.
        /// </summary>
        protected WixAttribute<WixAString> _wixaPath = new WixAttribute<WixAString>("Path", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaWebSite = new WixAttribute<WixAString>("WebSite", WixAttributeNecessity.Optional);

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
        public WixAString APath 
        { 
            get { return _wixaPath.Value; }
            set { _wixaPath.Value = value; }
        }
        public WixAString AWebSite 
        { 
            get { return _wixaWebSite.Value; }
            set { _wixaWebSite.Value = value; }
        }

        #endregion

        #region Elements

        /// <summary>
        /// Get-only; the child object can be read from outside, but the reference can only be set
        /// by this class or a subclass.
        /// </summary>
        public WixWebDirProperties WebDirProperties { get { return _wixWebDirProperties; } }

        #endregion

        public WixWebDir(WixElementBase wixParent) : base(wixParent, "WebDir") 
        {
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        /// <summary>
        /// WebDirProperties is the only child element name listed, matching the one child field
        /// above.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { "WebDirProperties" }; } }        
    }
}
