namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The CustomActionRef element provides a way to reference define custom actions that do not need to be scheduled on the installation sequences.
    /// </summary>
    public class WixCustomActionRef : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// This element has not any child nodes.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        /// <summary>
        /// The Id is held by WixElementWithIdBase, so this element only supplies its tag name.
        /// </summary>
        public WixCustomActionRef(WixElementBase wixParent) : base(wixParent, "CustomActionRef") { }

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
