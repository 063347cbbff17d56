
/*
 * Models the WebError element of the WiX IIS extension. Unlike its siblings it derives from
 * WixElementBase directly, so it has no Id of its own; ErrorCode and SubCode are both Required
 * integers, and File and URL are optional strings.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixWebError : WixElementBase    
    {
        #region Attributes

        /// <summary>
        /// Code and subcode are two separate WixAInt attributes, so a pair such as 404 and 2 is
        /// held as two numbers rather than one combined value.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaErrorCode = new WixAttribute<WixAInt>("ErrorCode", WixAttributeNecessity.Required);
        /// <summary>
        /// File and URL are independent optional strings; nothing here requires exactly one of them
        /// to be set.
        /// </summary>
        protected WixAttribute<WixAString> _wixaFile = new WixAttribute<WixAString>("File", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaSubCode = new WixAttribute<WixAInt>("SubCode", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaURL = new WixAttribute<WixAString>("URL", WixAttributeNecessity.Optional);

        public WixAInt AErrorCode 
        { 
            get { return _wixaErrorCode.Value; }
            set { _wixaErrorCode.Value = value; }
        }
        public WixAString AFile 
        { 
            get { return _wixaFile.Value; }
            set { _wixaFile.Value = value; }
        }
        public WixAInt ASubCode 
        { 
            get { return _wixaSubCode.Value; }
            set { _wixaSubCode.Value = value; }
        }
        public WixAString AURL 
        { 
            get { return _wixaURL.Value; }
            set { _wixaURL.Value = value; }
        }

        #endregion

        public WixWebError(WixElementBase wixParent) : base(wixParent, "WebError") 
        {
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        /// <summary>
        /// No child element names are listed; a new array is built on every read.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] {}; } }      
    }
}
