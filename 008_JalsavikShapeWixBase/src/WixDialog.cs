/*
 * Models a Dialog element whose Id is held by the base class, with one list of Control children
 * and sixteen attribute fields. Each attribute field stores an XML attribute name and an Optional
 * or Required flag, and the A-prefixed properties only read and write that field's Value. Of the
 * fields declared here, only Height and Width are Required. X, Y, Height and Width are integers,
 * Title is a string, and all the rest are yes/no flags.
 */
namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The Dialog element defines the dialogs that are used in the installation UI.
    /// </summary>
    public class WixDialog : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// The single name "Control" matches the one child list field this class declares.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { "Control" }; } }

        /// <summary>
        /// Control children are kept in a WixElementWithIdsList keyed by WixAString, the same Id
        /// type this class uses for its own base.
        /// </summary>
        protected WixElementWithIdsList<WixControl, WixAString> _wixControl;
        public WixElementWithIdsList<WixControl, WixAString> Control { get { return _wixControl; } }

        protected WixAttribute<WixAYesNo> _wixaCustomPalette = new WixAttribute<WixAYesNo>("CustomPalette", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaErrorDialog = new WixAttribute<WixAYesNo>("ErrorDialog", WixAttributeNecessity.Optional);
        /// <summary>
        /// Height is one of the two Required attributes here, typed as an integer through WixAInt.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaHeight = new WixAttribute<WixAInt>("Height", WixAttributeNecessity.Required);
        protected WixAttribute<WixAYesNo> _wixaHidden = new WixAttribute<WixAYesNo>("Hidden", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaKeepModeless = new WixAttribute<WixAYesNo>("KeepModeless", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaLeftScroll = new WixAttribute<WixAYesNo>("LeftScroll", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaModeless = new WixAttribute<WixAYesNo>("Modeless", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaNoMinimize = new WixAttribute<WixAYesNo>("NoMinimize", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRightAligned = new WixAttribute<WixAYesNo>("RightAligned", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaRightToLeft = new WixAttribute<WixAYesNo>("RightToLeft", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaSystemModal = new WixAttribute<WixAYesNo>("SystemModal", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaTitle = new WixAttribute<WixAString>("Title", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaTrackDiskSpace = new WixAttribute<WixAYesNo>("TrackDiskSpace", WixAttributeNecessity.Optional);
        /// <summary>
        /// Width is the other Required integer attribute. It pairs with Height to give the dialog's
        /// size.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaWidth = new WixAttribute<WixAInt>("Width", WixAttributeNecessity.Required);
        /// <summary>
        /// X and Y are optional integers, unlike Height and Width, so a dialog can be described
        /// with a size but no position.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaX = new WixAttribute<WixAInt>("X", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaY = new WixAttribute<WixAInt>("Y", WixAttributeNecessity.Optional);

        /// <summary>
        /// Hands the parent and the element name "Dialog" to the Id-aware base. All sixteen
        /// attribute fields are built by their initialisers before that base constructor runs.
        /// </summary>
        public WixDialog(WixElementBase wixParent) : base(wixParent, "Dialog") { }

        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ACustomPalette
        {
            // Reads the CustomPalette field's Value; like every property here it only passes Value
            // through and adds no checks.
            get { return _wixaCustomPalette.Value; }
            set { _wixaCustomPalette.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AErrorDialog
        {
            get { return _wixaErrorDialog.Value; }
            set { _wixaErrorDialog.Value = value; }
        }
        /// <summary>
        /// Required integer.
        /// </summary>
        public WixAInt AHeight
        {
            // The getter returns whatever Value the required Height field holds. Nothing in this
            // property enforces that it has been set.
            get { return _wixaHeight.Value; }
            set { _wixaHeight.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AHidden
        {
            get { return _wixaHidden.Value; }
            set { _wixaHidden.Value = value; }
        }
        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString AId
        {
            // Forwards to the base-class AId, hiding the inherited member with the same signature.
            // Calls made through either this type or the base type reach the same stored Id.
            get { return base.AId; }
            set { base.AId = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AKeepModeless
        {
            get { return _wixaKeepModeless.Value; }
            set { _wixaKeepModeless.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ALeftScroll
        {
            get { return _wixaLeftScroll.Value; }
            set { _wixaLeftScroll.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo AModeless
        {
            get { return _wixaModeless.Value; }
            set { _wixaModeless.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ANoMinimize
        {
            get { return _wixaNoMinimize.Value; }
            set { _wixaNoMinimize.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ARightAligned
        {
            get { return _wixaRightAligned.Value; }
            set { _wixaRightAligned.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ARightToLeft
        {
            get { return _wixaRightToLeft.Value; }
            set { _wixaRightToLeft.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ASystemModal
        {
            get { return _wixaSystemModal.Value; }
            set { _wixaSystemModal.Value = value; }
        }
        /// <summary>
        /// Optional string.
        /// </summary>
        public WixAString ATitle
        {
            // Title is the only string attribute declared on this class and is optional.
            get { return _wixaTitle.Value; }
            set { _wixaTitle.Value = value; }
        }
        /// <summary>
        /// Optional YesNo.
        /// </summary>
        public WixAYesNo ATrackDiskSpace
        {
            get { return _wixaTrackDiskSpace.Value; }
            set { _wixaTrackDiskSpace.Value = value; }
        }
        /// <summary>
        /// Required integer.
        /// </summary>
        public WixAInt AWidth
        {
            get { return _wixaWidth.Value; }
            set { _wixaWidth.Value = value; }
        }
        /// <summary>
        /// Optional integer.
        /// </summary>
        public WixAInt AX
        {
            // Passes through to the optional X field; an unset X is handled the same way as any
            // other unset optional attribute.
            get { return _wixaX.Value; }
            set { _wixaX.Value = value; }
        }
        /// <summary>
        /// Optional integer.
        /// </summary>
        public WixAInt AY
        {
            get { return _wixaY.Value; }
            set { _wixaY.Value = value; }
        }
    }
}
