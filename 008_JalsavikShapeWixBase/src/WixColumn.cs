using System;

namespace Jalsavik.Shape.WixBase
{
    #region Column  element
    /// <summary>
    /// Wix column
    /// </summary>
    public class WixColumn : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Empty order list: a column has no child elements, only attributes.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get { return new string[] { }; }
        }

        #region Attributes
        /// <summary>
        /// Every attribute except Type is optional and is written only when given a value.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_Column_Category>> _wixaCategory = new WixAttribute<WixAEnum<WixAET_Column_Category>> ("Category", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString> ("Description", WixAttributeNecessity.Optional);
        /// <summary>
        /// Non-zero only for columns that reference another table, and then it is read together
        /// with KeyTable.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaKeyColumn = new WixAttribute<WixAInt> ("KeyColumn", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaKeyTable = new WixAttribute<WixAString> ("KeyTable", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaLocalizable = new WixAttribute<WixAYesNo> ("Localizable", WixAttributeNecessity.Optional);
        /// <summary>
        /// MinValue and MaxValue bound the data; this class does not check that the minimum is
        /// below the maximum.
        /// </summary>
        protected WixAttribute<WixAInt> _wixaMaxValue = new WixAttribute<WixAInt> ("MaxValue", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAInt> _wixaMinValue = new WixAttribute<WixAInt> ("MinValue", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAEnum<WixAET_Column_Modularize>> _wixaModularize = new WixAttribute<WixAEnum<WixAET_Column_Modularize>> ("Modularize", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaNullable = new WixAttribute<WixAYesNo> ("Nullable", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo> _wixaPrimaryKey = new WixAttribute<WixAYesNo> ("PrimaryKey", WixAttributeNecessity.Optional);
        /// <summary>
        /// Holds the allowed values as one string, so any separator is part of the value and not
        /// parsed here.
        /// </summary>
        protected WixAttribute<WixAString> _wixaSet = new WixAttribute<WixAString> ("Set", WixAttributeNecessity.Optional);
        /// <summary>
        /// Required: a column cannot be written without a type.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_Column_Type>> _wixaType = new WixAttribute<WixAEnum<WixAET_Column_Type>> ("Type", WixAttributeNecessity.Required);
        protected WixAttribute<WixAInt> _wixaWidth = new WixAttribute<WixAInt> ("Width", WixAttributeNecessity.Optional);
        #endregion


        #region Constructors
        /// <summary>
        /// The id is held by the base class, not in the attribute list above.
        /// </summary>
        public WixColumn(WixElementBase wixParent)
            : base(wixParent, "Column")
        {
        }
        #endregion


        #region Attribute Accessors
        /// <summary>
        /// A category
        /// </summary>
        public WixAEnum<WixAET_Column_Category> ACategory
        {
            get { return _wixaCategory.Value; }
            set { _wixaCategory.Value = value; }
        }

        /// <summary>
        /// The description of this column
        /// </summary>
        public WixAString ADescription
        {
            get { return _wixaDescription.Value; }
            set { _wixaDescription.Value = value; }
        }

        /// <summary>
        /// This parameter is not documented
        /// </summary>
        public new WixAString AId
        {
            // Hides the base member only to give it its own doc text; reads and writes go straight
            // to the base.
            get { return base.AId; }
            set { base.AId = value; }
        }

        /// <summary>
        /// Column number in the table reference. This is non-zero only for columns which reference another table
        /// </summary>
        public WixAInt AKeyColumn
        {
            get { return _wixaKeyColumn.Value; }
            set { _wixaKeyColumn.Value = value; }
        }

        /// <summary>
        /// Another reference table
        /// </summary>
        public WixAString AKeyTable
        {
            get { return _wixaKeyTable.Value; }
            set { _wixaKeyTable.Value = value; }
        }

        /// <summary>
        /// Allow localizing?
        /// </summary>
        public WixAYesNo ALocalizable
        {
            get { return _wixaLocalizable.Value; }
            set { _wixaLocalizable.Value = value; }
        }

        /// <summary>
        /// The maximum value of the data in this column
        /// </summary>
        public WixAInt AMaxValue
        {
            get { return _wixaMaxValue.Value; }
            set { _wixaMaxValue.Value = value; }
        }

        /// <summary>
        /// The minimum value of the data in this column
        /// </summary>
        public WixAInt AMinValue
        {
            get { return _wixaMinValue.Value; }
            set { _wixaMinValue.Value = value; }
        }

        /// <summary>
        /// Whether the data will need modularized
        /// </summary>
        public WixAEnum<WixAET_Column_Modularize> AModularize
        {
            get { return _wixaModularize.Value; }
            set { _wixaModularize.Value = value; }
        }

        /// <summary>
        /// Allow being null?
        /// </summary>
        public WixAYesNo ANullable
        {
            get { return _wixaNullable.Value; }
            set { _wixaNullable.Value = value; }
        }

        /// <summary>
        /// Is this the primary key column for the parent table?
        /// </summary>
        public WixAYesNo APrimaryKey
        {
            get { return _wixaPrimaryKey.Value; }
            set { _wixaPrimaryKey.Value = value; }
        }

        /// <summary>
        /// A set of allowed values for this column
        /// </summary>
        public WixAString ASet
        {
            get { return _wixaSet.Value; }
            set { _wixaSet.Value = value; }
        }

        /// <summary>
        /// The type of this column
        /// </summary>
        public WixAEnum<WixAET_Column_Type> AType
        {
            get { return _wixaType.Value; }
            set { _wixaType.Value = value; }
        }

        /// <summary>
        /// The width of this column
        /// </summary>
        public WixAInt AWidth
        {
            get { return _wixaWidth.Value; }
            set { _wixaWidth.Value = value; }
        }

        #endregion
    }
    #endregion
}
