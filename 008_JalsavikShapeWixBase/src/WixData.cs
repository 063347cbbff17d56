namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The Data element declares the data contained within in a column for a table.
    /// </summary>
    public class WixData : WixElementBase
    {
        /// <summary>
        /// This element has not any child nodes.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { }; } }

        /// <summary>
        /// Column names which column of the enclosing Row this data belongs to. It is marked
        /// required.
        /// </summary>
        protected WixAttribute<WixAString> _wixaColumn = new WixAttribute<WixAString>("Column", WixAttributeNecessity.Required);

        public WixData(WixElementBase wixParent) : base(wixParent, "Data") { }

        /// <summary>
        /// Required string.
        /// </summary>
        public WixAString AColumn
        {
            get { return _wixaColumn.Value; }
            set { _wixaColumn.Value = value; }
        }

        /// <summary>
        /// The cell value is stored as the element's text. Setting it through System.Xml InnerText
        /// replaces any existing child nodes.
        /// </summary>
        public string InnerText
        {
            get { return _xmlNode.InnerText; }
            set { _xmlNode.InnerText = value; }
        }
    }
}
