namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The CustomTable element creates a custom table for execution in a sequence.
    /// These tables require their own sequence table.
    /// </summary>
    public class WixCustomTable : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Columns must come before Rows in the output, because the order list fixes the sequence
        /// in which children are placed.
        /// </summary>
        protected override string[] _ElementOrderList { get { return new string[] { "Column", "Row" }; } }

        /// <summary>
        /// Columns are kept in an Id-keyed list, while Rows use a plain list because a row has no
        /// Id of its own.
        /// </summary>
        protected WixElementWithIdsList<WixColumn, WixAString> _wixColumn;
        public WixElementWithIdsList<WixColumn, WixAString> Column { get { return _wixColumn; } }

        protected WixElementsList<WixRow> _wixRow;
        public WixElementsList<WixRow> Row { get { return _wixRow; } }

        public WixCustomTable(WixElementBase wixParent) : base(wixParent, "CustomTable") { }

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
