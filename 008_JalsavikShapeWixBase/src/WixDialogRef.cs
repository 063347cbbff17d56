namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// A DialogRef element references a Dialog element to be included in the Wix project.
    /// </summary>
    public class WixDialogRef : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// This element has not any child nodes.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        /// <summary>
        /// This element only references a Dialog by Id and carries no content of its own.
        /// </summary>
        public WixDialogRef(WixElementBase wixParent) : base(wixParent, "DialogRef") { }

        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
    }
}
