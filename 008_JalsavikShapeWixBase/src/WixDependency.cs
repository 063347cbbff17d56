namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The Dependency element specifies dependent packages on the current package. 
    /// The element can be used to specify a ProductCode, UpgradeCode, or a custom value.
    /// </summary>
    public class WixDependency : WixElementBase
    {
        /// <summary>
        /// This element has not any child nodes.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        /// <summary>
        /// RequiredId and RequiredLanguage are both marked required, while RequiredVersion is
        /// optional. A dependency therefore always names a package and a language.
        /// </summary>
        protected WixAttribute<WixAString> _wixaRequiredId = new WixAttribute<WixAString>("RequiredId", WixAttributeNecessity.Required);
        /// <summary>
        /// Stored as WixAInt, so the language is written as an integer value rather than free text.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaRequiredLanguage = new WixAttribute<WixAInt>("RequiredLanguage", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaRequiredVersion = new WixAttribute<WixAString>("RequiredVersion", WixAttributeNecessity.Optional);

        public WixDependency(WixElementBase wixParent) : base(wixParent, "Dependency") { }

        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString ARequiredId
        {
            get { return _wixaRequiredId.Value; }
            set { _wixaRequiredId.Value = value; }
        }
        /// <summary>
        /// Required integer.
        /// </summary>
        public WixAInt ARequiredLanguage
        {
            get { return _wixaRequiredLanguage.Value; }
            set { _wixaRequiredLanguage.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString ARequiredVersion
        {
            get { return _wixaRequiredVersion.Value; }
            set { _wixaRequiredVersion.Value = value; }
        }
    }
}
