namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The CustomProperty element allows the setting of specific properties before installing a set of products.
    /// If specific properties are not set, an installation cannot proceed.
    /// </summary>
    public class WixCustomProperty : WixElementBase
    {
        /// <summary>
        /// This element has not any child nodes.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        /// <summary>
        /// All three attributes are marked required. An element with any of them unset is
        /// incomplete by this model's own rules.
        /// </summary>
        protected WixAttribute<WixAString> _wixaCompany = new WixAttribute<WixAString>("Company", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaProperty = new WixAttribute<WixAString>("Property", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Required);

        /// <summary>
        /// The element declares no children, so only the three attributes carry content.
        /// </summary>
        public WixCustomProperty(WixElementBase wixParent) : base(wixParent, "CustomProperty") { }

        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString ACompany
        {
            get { return _wixaCompany.Value; }
            set { _wixaCompany.Value = value; }
        }
        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString AProperty
        {
            get { return _wixaProperty.Value; }
            set { _wixaProperty.Value = value; }
        }
        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString AValue
        {
            get { return _wixaValue.Value; }
            set { _wixaValue.Value = value; }
        }
    }
}
