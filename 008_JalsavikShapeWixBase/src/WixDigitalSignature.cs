namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The DigitalSignature element specifies the digital signature applied to release-ready packages. 
    /// A certificate completely replaces the one created by the CertificateFile attribute of the Media element.
    /// </summary>
    public class WixDigitalSignature : WixElementBase
    {
        /// <summary>
        /// DigitalCertificate is the only allowed child. It is held as a single object rather than
        /// a list, so at most one is modelled.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { "DigitalCertificate" }; } }

        protected WixDigitalCertificate _wixDigitalCertificate;
        public WixDigitalCertificate DigitalCertificate { get { return _wixDigitalCertificate; } }

        /// <summary>
        /// This SourceFile is optional, unlike the required attribute of the same name on
        /// DigitalCertificate.
        /// </summary>
        protected WixAttribute<WixAString> _wixaSourceFile = new WixAttribute<WixAString>("SourceFile", WixAttributeNecessity.Optional);

        public WixDigitalSignature(WixElementBase wixParent) : base(wixParent, "DigitalSignature") { }

        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString ASourceFile
        {
            get { return _wixaSourceFile.Value; }
            set { _wixaSourceFile.Value = value; }
        }
    }
}
