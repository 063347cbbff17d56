/*
 * Models one CustomAction element as a typed wrapper around an XML node. Each of its twenty
 * attributes is held in its own WixAttribute field, built from the attribute's XML name and an
 * Optional flag. A public property with the same name plus an A prefix reads and writes that
 * field's Value. Element text does not go through an attribute field; InnerText works directly on
 * the node held by the base class. The element order list is empty, so this class models no child
 * elements.
 */
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The CustomAction element controls the action to take during an installation. 
    /// Custom action can be executed as a deferred action. 
    /// Actions may also be arranged relative to builtin installer actions and sequenced into the execution control flow.
    /// </summary>
    public class WixCustomAction : WixElementBase
    {
        /// <summary>
        /// This element has not any child nodes.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        /// <summary>
        /// The first constructor argument is the attribute name as a plain string and is
        /// independent of the field name, so renaming a field or property leaves the attribute name
        /// unchanged. Every field in this class passes Optional, so none of these attributes must
        /// be set.
        /// </summary>
        protected WixAttribute<WixAString> _wixaBinaryKey = new WixAttribute<WixAString>("BinaryKey", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDirectory = new WixAttribute<WixAString>("Directory", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDllEntry = new WixAttribute<WixAString>("DllEntry", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaError = new WixAttribute<WixAString>("Error", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaExeCommand = new WixAttribute<WixAString>("ExeCommand", WixAttributeNecessity.Optional);
        /// <summary>
        /// Execute is typed as WixAEnum over WixAET_CustomAction_Execute, so its property takes and
        /// returns that enum wrapper rather than a free string. Return and Script follow the same
        /// pattern with their own enum types.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_CustomAction_Execute>> _wixaExecute = new WixAttribute<WixAEnum<WixAET_CustomAction_Execute>>("Execute", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaFileKey = new WixAttribute<WixAString>("FileKey", WixAttributeNecessity.Optional);
        /// <summary>
        /// HideTarget, Impersonate, PatchUninstall, SuppressModularization, TerminalServerAware and
        /// Win64 all use WixAYesNo, so their properties exchange that yes/no wrapper.
        /// </summary>
        protected WixAttribute<WixAYesNo> _wixaHideTarget = new WixAttribute<WixAYesNo>("HideTarget", WixAttributeNecessity.Optional);
        /// <summary>
        /// Id is an ordinary optional attribute field declared here, because this class derives
        /// from WixElementBase rather than WixElementWithIdBase. AId below therefore reads this
        /// field, not a base-class Id as in the Ref classes.
        /// </summary>
        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>("Id", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaImpersonate = new WixAttribute<WixAYesNo>("Impersonate", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaJScriptCall = new WixAttribute<WixAString>("JScriptCall", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPatchUninstall = new WixAttribute<WixAYesNo>("PatchUninstall", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaProperty = new WixAttribute<WixAString>("Property", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_CustomAction_Return>> _wixaReturn = new WixAttribute<WixAEnum<WixAET_CustomAction_Return>>("Return", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_CustomAction_Script>> _wixaScript = new WixAttribute<WixAEnum<WixAET_CustomAction_Script>>("Script", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSuppressModularization = new WixAttribute<WixAYesNo>("SuppressModularization", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaTerminalServerAware = new WixAttribute<WixAYesNo>("TerminalServerAware", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaVBScriptCall = new WixAttribute<WixAString>("VBScriptCall", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaWin64 = new WixAttribute<WixAYesNo>("Win64", WixAttributeNecessity.Optional);

        /// <summary>
        /// Passes the parent element and the element name "CustomAction" to the base constructor.
        /// The attribute fields above are already created by their initialisers, which C# runs
        /// before the base constructor is invoked.
        /// </summary>
        public WixCustomAction(WixElementBase wixParent) : base(wixParent, "CustomAction") { }

        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString ABinaryKey
        {
            // Only the wrapper's Value is read or replaced; the WixAttribute object itself stays
            // the one created at construction. Each getter and setter pair therefore always works
            // on the same per-instance field.
            get { return _wixaBinaryKey.Value; }
            set { _wixaBinaryKey.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString ADirectory
        {
            get { return _wixaDirectory.Value; }
            set { _wixaDirectory.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString ADllEntry
        {
            get { return _wixaDllEntry.Value; }
            set { _wixaDllEntry.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AError
        {
            get { return _wixaError.Value; }
            set { _wixaError.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AExeCommand
        {
            get { return _wixaExeCommand.Value; }
            set { _wixaExeCommand.Value = value; }
        }
        /// <summary>
        /// Optional WixAET_CustomAction_Execute.
        /// </summary>
        public WixAEnum<WixAET_CustomAction_Execute> AExecute
        {
            // Returns the enum wrapper held in the Execute attribute field; assigning here
            // replaces that field's Value and nothing else.
            get { return _wixaExecute.Value; }
            set { _wixaExecute.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AFileKey
        {
            get { return _wixaFileKey.Value; }
            set { _wixaFileKey.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AHideTarget
        {
            get { return _wixaHideTarget.Value; }
            set { _wixaHideTarget.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AId
        {
            // Reads the class's own optional Id field, so an unset Id here behaves like any other
            // unset optional attribute of this class.
            get { return _wixaId.Value; }
            set { _wixaId.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AImpersonate
        {
            get { return _wixaImpersonate.Value; }
            set { _wixaImpersonate.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AJScriptCall
        {
            get { return _wixaJScriptCall.Value; }
            set { _wixaJScriptCall.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo APatchUninstall
        {
            get { return _wixaPatchUninstall.Value; }
            set { _wixaPatchUninstall.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AProperty
        {
            get { return _wixaProperty.Value; }
            set { _wixaProperty.Value = value; }
        }
        /// <summary>
        /// Optional WixAET_CustomAction_Return.
        /// </summary>
        public WixAEnum<WixAET_CustomAction_Return> AReturn
        {
            // Same pass-through as the other properties, but typed by the Return enum wrapper.
            get { return _wixaReturn.Value; }
            set { _wixaReturn.Value = value; }
        }
        /// <summary>
        /// Optional WixAET_CustomAction_Script.
        /// </summary>
        public WixAEnum<WixAET_CustomAction_Script> AScript
        {
            get { return _wixaScript.Value; }
            set { _wixaScript.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ASuppressModularization
        {
            get { return _wixaSuppressModularization.Value; }
            set { _wixaSuppressModularization.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ATerminalServerAware
        {
            get { return _wixaTerminalServerAware.Value; }
            set { _wixaTerminalServerAware.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AValue
        {
            get { return _wixaValue.Value; }
            set { _wixaValue.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString AVBScriptCall
        {
            get { return _wixaVBScriptCall.Value; }
            set { _wixaVBScriptCall.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AWin64
        {
            get { return _wixaWin64.Value; }
            set { _wixaWin64.Value = value; }
        }

        /// <summary>
        /// Element text is kept apart from the attributes and maps straight onto the underlying
        /// node.
        /// </summary>
        public string InnerText
        {
            // Uses _xmlNode inherited from the base class, so it needs that node to exist. Setting
            // this property changes the node's text content and does not touch any of the
            // attribute fields above.
            get { return _xmlNode.InnerText; }
            set { _xmlNode.InnerText = value; }
        }

    }
}
