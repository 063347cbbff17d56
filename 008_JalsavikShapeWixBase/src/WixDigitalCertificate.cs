namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The DigitalCertificate element specifies a digital certificate to be stored in cabinet files on compiled packaged. 
    /// The certificate is used as the root certificate for validating nested cabinet files. 
    /// This argument is not required for single CAB installer files.
    /// </summary>
    public class WixDigitalCertificate : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// This element has not any child nodes.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        /// <summary>
        /// SourceFile is required here but optional on DigitalSignature. The same attribute name is
        /// held to a different rule on each element.
        /// </summary>
        protected WixAttribute<WixAString> _wixaSourceFile = new WixAttribute<WixAString>("SourceFile", WixAttributeNecessity.Required);

        public WixDigitalCertificate(WixElementBase wixParent) : base(wixParent, "DigitalCertificate") { }

        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString ASourceFile
        {
            get { return _wixaSourceFile.Value; }
            set { _wixaSourceFile.Value = value; }
        }
    }
}
