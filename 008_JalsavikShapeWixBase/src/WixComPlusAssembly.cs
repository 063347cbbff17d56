using System;

namespace Jalsavik.Shape.WixBase
{
    #region ComPlusAssembly  element
    /// <summary>
    /// Installs an assembly or a type library
    /// </summary>
    public class WixComPlusAssembly : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Dependencies are written before components, as the schema requires.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get { return new string[] { "ComPlusAssemblyDependency", "ComPlusComponent" }; }
        }

        #region Attributes
        /// <summary>
        /// Needed only when the assembly is not nested inside its application element.
        /// </summary>
        protected WixAttribute<WixAString> _wixaApplication = new WixAttribute<WixAString> ("Application", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaAssemblyName = new WixAttribute<WixAString> ("AssemblyName", WixAttributeNecessity.Optional);
        /// <summary>
        /// DllPath may be left unset when DllPathFromGAC is yes, since the path then comes from
        /// AssemblyName.
        /// </summary>
        protected WixAttribute<WixAString> _wixaDllPath = new WixAttribute<WixAString> ("DllPath", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaDllPathFromGAC = new WixAttribute<WixAYesNo> ("DllPathFromGAC", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaEventClass = new WixAttribute<WixAYesNo> ("EventClass", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaPSDllPath = new WixAttribute<WixAString> ("PSDllPath", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRegisterInCommit = new WixAttribute<WixAYesNo> ("RegisterInCommit", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaTlbPath = new WixAttribute<WixAString> ("TlbPath", WixAttributeNecessity.Optional);
        /// <summary>
        /// Required: the assembly type decides how the other path attributes are read.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_ComPlusAssembly_Type>> _wixaType = new WixAttribute<WixAEnum<WixAET_ComPlusAssembly_Type>> ("Type", WixAttributeNecessity.Required);
        #endregion


        #region Elements

        /// <summary>
        /// A plain list since dependencies carry no id, unlike components, which are keyed by id.
        /// </summary>
        protected WixElementsList<WixComPlusAssemblyDependency> _wixComPlusAssemblyDependency = null;

        protected WixElementWithIdsList<WixComPlusComponent, WixAString> _wixComPlusComponent = null;

        #endregion


        #region Constructors
        /// <summary>
        /// The base constructor runs first with its own namespace; it is then replaced with the
        /// COM+ extension one.
        /// </summary>
        public WixComPlusAssembly(WixElementBase wixParent)
            : base(wixParent, "ComPlusAssembly")
        {
            // Must be the COM+ extension namespace, like its parent application element.
            _xmlNamespace = "http://schemas.microsoft.com/wix/ComPlusExtension";
        }
        #endregion


        #region Attribute Accessors

        /// <summary>
        /// If set, the application id
        /// </summary>
        public WixAString AApplication
        {
            get { return _wixaApplication.Value; }
            set { _wixaApplication.Value = value; }
        }

        /// <summary>
        /// Full assembly name
        /// </summary>
        public WixAString AAssemblyName
        {
            get { return _wixaAssemblyName.Value; }
            set { _wixaAssemblyName.Value = value; }
        }

        /// <summary>
        /// The path to the assembly file
        /// </summary>
        public WixAString ADllPath
        {
            get { return _wixaDllPath.Value; }
            set { _wixaDllPath.Value = value; }
        }

        /// <summary>
        /// Retrieves <c>DllPath</c> from the GAC based on <c>AssemblyName</c> - check the documentation for <c>DllPathFromGAC</c> to know more
        /// </summary>
        public WixAYesNo ADllPathFromGAC
        {
            get { return _wixaDllPathFromGAC.Value; }
            set { _wixaDllPathFromGAC.Value = value; }
        }

        /// <summary>
        /// If this is an event class - check the documentation for <c>EventClass</c> to know more
        /// </summary>
        public WixAYesNo AEventClass
        {
            get { return _wixaEventClass.Value; }
            set { _wixaEventClass.Value = value; }
        }

        /// <summary>
        /// The identifier for this element
        /// </summary>
        public new WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }

        /// <summary>
        /// Proxy/Stub dll path
        /// </summary>
        public WixAString APSDllPath
        {
            get { return _wixaPSDllPath.Value; }
            set { _wixaPSDllPath.Value = value; }
        }

        /// <summary>
        /// Register assembly inside the commit function -- required for AppHost server instance
        /// </summary>
        public WixAYesNo ARegisterInCommit
        {
            get { return _wixaRegisterInCommit.Value; }
            set { _wixaRegisterInCommit.Value = value; }
        }

        /// <summary>
        /// Type library path
        /// </summary>
        public WixAString ATlbPath
        {
            get { return _wixaTlbPath.Value; }
            set { _wixaTlbPath.Value = value; }
        }

        /// <summary>
        /// The type of the assembly
        /// </summary>
        public WixAEnum<WixAET_ComPlusAssembly_Type> AType
        {
            get { return _wixaType.Value; }
            set { _wixaType.Value = value; }
        }

        #endregion


        #region Element Accessors

        /// <summary>
        /// An instance of class <c>ComPlusAssemblyDependency</c>
        /// </summary>
        public WixElementsList<WixComPlusAssemblyDependency> ComPlusAssemblyDependency
        {
            get { return _wixComPlusAssemblyDependency; }
        }

        /// <summary>
        /// An instance of class <c>ComPlusComponent</c>
        /// </summary>
        public WixElementWithIdsList<WixComPlusComponent, WixAString> ComPlusComponent
        {
            get { return _wixComPlusComponent; }
        }

        #endregion
    }
    #endregion
}
