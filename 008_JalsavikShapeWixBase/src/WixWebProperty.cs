
/*
 * Models the WebProperty element of the WiX IIS extension: a keyed setting whose Id is typed on an
 * enumeration rather than a string, with an optional string Value and no child elements.
 */
namespace Jalsavik.Shape.WixBase
{
    public class WixWebProperty : WixElementWithIdBase<WixAEnum<WixAET_WebProperty_Id>>
    {
        #region Attributes

        protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Optional);

        /// <summary>
        /// Unlike the sibling classes, the Id here is typed WixAEnum&lt;WixAET_WebProperty_Id&gt;,
        /// matching the base class's type argument, so the key is an enumeration-typed value and
        /// not free text.
        /// </summary>
        public new WixAEnum<WixAET_WebProperty_Id> AId
        { 
            get { return base.AId; } 
            set { base.AId = value; } 
        }
        /// <summary>
        /// Value is Optional, so a WebProperty may carry only its Id.
        /// </summary>
        public WixAString AValue
        {
            get { return _wixaValue.Value; }
            set { _wixaValue.Value = value; }
        }

        #endregion

        public WixWebProperty(WixElementBase wixParent) : base(wixParent, "WebProperty") 
        {
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        protected override string[] _ElementOrderList { get { return new string[] { }; } }  
    }
}
