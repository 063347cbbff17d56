/*
 * Models the WebLog element of the WiX IIS extension. Its only attribute of its own is a Required
 * Type typed on the WixAET_WebLog_Type enumeration; the Id is forwarded to the base class, and
 * there are no child elements.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    public class WixWebLog : WixElementWithIdBase<WixAString>
    {
        #region Attributes

        protected WixAttribute<WixAEnum<WixAET_WebLog_Type>> _wixaType = new WixAttribute<WixAEnum<WixAET_WebLog_Type>>("Type", WixAttributeNecessity.Required);

        /// <summary>
        /// Hides the inherited AId and forwards to base.AId, so the Id keeps its storage in the
        /// base class.
        /// </summary>
        public new WixAString AId
        { 
            get { return base.AId; } 
            set { base.AId = value; } 
        }
        public WixAEnum<WixAET_WebLog_Type> AType
        {
            get { return _wixaType.Value; }
            set { _wixaType.Value = value; }
        }

        #endregion

        public WixWebLog(WixElementBase wixParent) : base(wixParent, "WebLog") 
        {
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        /// <summary>
        /// No child element names; a new, empty array is built on every read.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }    
    }
}
