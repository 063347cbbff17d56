/*
 * Models the WebFilter element of the WiX IIS extension: six attributes stored in WixAttribute
 * fields with pass-through properties, an Id forwarded to the base class, no child elements, and
 * the IIS extension schema namespace set in the constructor. Name and Path are the two Required
 * attributes.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    public class WixWebFilter : WixElementWithIdBase<WixAString>
    {
        #region Attributes

        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>("Description", WixAttributeNecessity.Optional);
        /// <summary>
        /// Flags is the only integer attribute here; the class stores it without looking at its
        /// bits.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaFlags = new WixAttribute<WixAInt>("Flags", WixAttributeNecessity.Optional);
        /// <summary>
        /// LoadOrder is typed as a string, so whatever ordering value it holds is neither parsed
        /// nor range-checked here.
        /// </summary>
        protected WixAttribute<WixAString> _wixaLoadOrder = new WixAttribute<WixAString>("LoadOrder", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaPath = new WixAttribute<WixAString>("Path", WixAttributeNecessity.Required);
        /// <summary>
        /// WebSite is a plain string attribute, not a reference to a WixWebSite object, so nothing
        /// here checks that it names an existing site.
        /// </summary>
        protected WixAttribute<WixAString> _wixaWebSite = new WixAttribute<WixAString>("WebSite", WixAttributeNecessity.Optional);

        public WixAString ADescription
        {
            get { return _wixaDescription.Value; }
            set { _wixaDescription.Value = value; }
        }
        public WixAInt AFlags
        {
            get { return _wixaFlags.Value; }
            set { _wixaFlags.Value = value; }
        }
        public new WixAString AId
        { 
            get { return base.AId; } 
            set { base.AId = value; } 
        }
        public WixAString ALoadOrder
        {
            get { return _wixaLoadOrder.Value; }
            set { _wixaLoadOrder.Value = value; }
        }
        public WixAString AName
        {
            get { return _wixaName.Value; }
            set { _wixaName.Value = value; }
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

        public WixWebFilter(WixElementBase wixParent) : base(wixParent, "WebFilter") 
        {
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        /// <summary>
        /// An empty array: this element declares no child element fields.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] {}; } }    
    }
}
