namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The Driver element allows you to specify the install of hardware drivers using a standard Windows INF file. 
    /// This element adds functionality to the main WiX tag set through the use of an extension named difx.dll. 
    /// This extension utility is a wrapper around the Microsoft Driver Install Frameworks for DIFxApp, a program that facilitates installing driver packages as part of another installation.
    /// </summary>
    public class WixDriver : WixElementBase
    {
        /// <summary>
        /// This element has not any child nodes.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        /// <summary>
        /// Every Driver attribute is optional. The flags are YesNo values and Sequence is an
        /// integer.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaAddRemovePrograms = new WixAttribute<WixAYesNo>("AddRemovePrograms", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDeleteFiles = new WixAttribute<WixAYesNo>("DeleteFiles", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaForceInstall = new WixAttribute<WixAYesNo>("ForceInstall", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaLegacy = new WixAttribute<WixAYesNo>("Legacy", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPlugAndPlayPrompt = new WixAttribute<WixAYesNo>("PlugAndPlayPrompt", WixAttributeNecessity.Optional);
        /// <summary>
        /// Sequence is an integer. No range is enforced here.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaSequence = new WixAttribute<WixAInt>("Sequence", WixAttributeNecessity.Optional);

        /// <summary>
        /// The tag name is set by the base constructor, and the namespace is assigned afterwards in
        /// the body.
        /// </summary>
        public WixDriver(WixElementBase wixParent) : base(wixParent, "Driver")
        {
           // Driver belongs to the DifxApp extension namespace, not the core WiX namespace.
           // Because this assignment runs after the base constructor, anything the base
           // constructor does already uses the previous namespace value.
           _xmlNamespace = "http://schemas.microsoft.com/wix/DifxAppExtension";
        }

        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AAddRemovePrograms
        {
            get { return _wixaAddRemovePrograms.Value; }
            set { _wixaAddRemovePrograms.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ADeleteFiles
        {
            get { return _wixaDeleteFiles.Value; }
            set { _wixaDeleteFiles.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AForceInstall
        {
            get { return _wixaForceInstall.Value; }
            set { _wixaForceInstall.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ALegacy
        {
            get { return _wixaLegacy.Value; }
            set { _wixaLegacy.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo APlugAndPlayPrompt
        {
            get { return _wixaPlugAndPlayPrompt.Value; }
            set { _wixaPlugAndPlayPrompt.Value = value; }
        }
        /// <summary>
        /// Optional integer.
        /// </summary>
        public WixAInt ASequence
        {
            get { return _wixaSequence.Value; }
            set { _wixaSequence.Value = value; }
        }
    }
}
