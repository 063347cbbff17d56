/*
 * Models a Validate element made only of attributes. It has nine yes/no flags and two enum-typed
 * attributes, and it names no child element kinds. The constructor fixes the element name for the
 * base class. Every property forwards to the Value of its own WixAttribute field, so this class
 * adds no checks or defaults of its own. All eleven attributes are declared Optional.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixValidate
    /// <summary>
    /// Validate
    /// This Element is used to set transform validation options.
    /// Parent Element: TransformAttribute
    /// </summary>
    public class WixValidate : WixElementBase
    {
        #region Element content

        protected override string[] _ElementOrderList
        {
            get
            {
                // Returns a new, empty array because this element names no child element kinds.
                return new string[0];
            }
        }
        #endregion Element content
        #region Element attributes
        /// <summary>
        /// Six Ignore flags, each an Optional WixAYesNo, map one-to-one to XML attributes with the
        /// same names.
        /// </summary>
        protected WixAttribute<WixAYesNo>   _wixaIgnoreAddExistingRow = new WixAttribute<WixAYesNo>("IgnoreAddExistingRow", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaIgnoreAddExistingTable = new WixAttribute<WixAYesNo>("IgnoreAddExistingTable", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaIgnoreChangingCodePage = new WixAttribute<WixAYesNo>("IgnoreChangingCodePage", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaIgnoreDeleteMissingRow = new WixAttribute<WixAYesNo>("IgnoreDeleteMissingRow", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaIgnoreDeleteMissingTable = new WixAttribute<WixAYesNo>("IgnoreDeleteMissingTable", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaIgnoreUpdateMissingRow = new WixAttribute<WixAYesNo>("IgnoreUpdateMissingRow", WixAttributeNecessity.Optional);
        /// <summary>
        /// ProductId, ProductLanguage and UpgradeCode are yes/no flags in this class, not
        /// identifiers or codes, because each field is typed WixAYesNo.
        /// </summary>
        protected WixAttribute<WixAYesNo>   _wixaProductId = new WixAttribute<WixAYesNo>("ProductId", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaProductLanguage = new WixAttribute<WixAYesNo>("ProductLanguage", WixAttributeNecessity.Optional);
        /// <summary>
        /// ProductVersion is typed as an enum wrapper rather than a string, so only values built
        /// from WixAET_Validate_ProductVersion can be assigned through it.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_Validate_ProductVersion>> _wixaProductVersion = new WixAttribute<WixAEnum<WixAET_Validate_ProductVersion>>("ProductVersion", WixAttributeNecessity.Optional);
        /// <summary>
        /// ProductVersionOperator uses its own enum type, separate from ProductVersion. The two are
        /// set independently, and this class does not relate them.
        /// </summary>
        protected WixAttribute<WixAEnum<WixAET_Validate_ProductVersionOperator>> _wixaProductVersionOperator = new WixAttribute<WixAEnum<WixAET_Validate_ProductVersionOperator>>("ProductVersionOperator", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaUpgradeCode = new WixAttribute<WixAYesNo>("UpgradeCode", WixAttributeNecessity.Optional);

        #endregion Element attributes
      
        #region Element constructor

        /// <summary>
        /// Only the parent is taken from the caller; the element name is fixed here.
        /// </summary>
        public WixValidate(WixElementBase wixParent) : base(wixParent, "Validate")
        {
        }
        #endregion Element constructor

        #region Attribute : IgnoreAddExistingRow
        public WixAYesNo AIgnoreAddExistingRow
        {
            get { return _wixaIgnoreAddExistingRow.Value;  }
            set { _wixaIgnoreAddExistingRow.Value = value; }
        }
        #endregion Attribute : IgnoreAddExistingRow

        #region Attribute : IgnoreAddExistingTable
        public WixAYesNo AIgnoreAddExistingTable
        {
            get { return _wixaIgnoreAddExistingTable.Value;  }
            set { _wixaIgnoreAddExistingTable.Value = value; }
        }
        #endregion Attribute : IgnoreAddExistingTable

        #region Attribute : IgnoreChangingCodePage
        public WixAYesNo AIgnoreChangingCodePage
        {
            get { return _wixaIgnoreChangingCodePage.Value;  }
            set { _wixaIgnoreChangingCodePage.Value = value; }
        }
        #endregion Attribute : IgnoreChangingCodePage

        #region Attribute : IgnoreDeleteMissingRow
        public WixAYesNo AIgnoreDeleteMissingRow
        {
            get { return _wixaIgnoreDeleteMissingRow.Value;  }
            set { _wixaIgnoreDeleteMissingRow.Value = value; }
        }
        #endregion Attribute : IgnoreDeleteMissingRow

        #region Attribute : IgnoreDeleteMissingTable
        public WixAYesNo AIgnoreDeleteMissingTable
        {
            get { return _wixaIgnoreDeleteMissingTable.Value;  }
            set { _wixaIgnoreDeleteMissingTable.Value = value; }
        }
        #endregion Attribute : IgnoreDeleteMissingTable

        #region Attribute : IgnoreUpdateMissingRow
        public WixAYesNo AIgnoreUpdateMissingRow
        {
            get { return _wixaIgnoreUpdateMissingRow.Value;  }
            set { _wixaIgnoreUpdateMissingRow.Value = value; }
        }
        #endregion Attribute : IgnoreUpdateMissingRow

        #region Attribute : ProductId
        public WixAYesNo AProductId
        {
            get { return _wixaProductId.Value;  }
            set { _wixaProductId.Value = value; }
        }
        #endregion Attribute : ProductId

        #region Attribute : ProductLanguage
        public WixAYesNo AProductLanguage
        {
            get { return _wixaProductLanguage.Value;  }
            set { _wixaProductLanguage.Value = value; }
        }
        #endregion Attribute : ProductLanguage

        #region Attribute : ProductVersion
        /// <summary>
        /// Passes the enum wrapper through unchanged, so any conversion to the attribute's text is
        /// left to the WixAEnum type.
        /// </summary>
        public WixAEnum<WixAET_Validate_ProductVersion> AProductVersion
        {
            get { return _wixaProductVersion.Value;  }
            set { _wixaProductVersion.Value = value; }
        }
        #endregion Attribute : ProductVersion

        #region Attribute : ProductVersionOperator
        /// <summary>
        /// Works like AProductVersion, but with the operator enum type.
        /// </summary>
        public WixAEnum<WixAET_Validate_ProductVersionOperator> AProductVersionOperator
        {
            get { return _wixaProductVersionOperator.Value;  }
            set { _wixaProductVersionOperator.Value = value; }
        }
        #endregion Attribute : ProductVersionOperator

        #region Attribute : UpgradeCode
        /// <summary>
        /// This is the last of the yes/no pass-throughs. Like the others, it reads and writes its
        /// field's Value and nothing else.
        /// </summary>
        public WixAYesNo AUpgradeCode
        {
            get { return _wixaUpgradeCode.Value;  }
            set { _wixaUpgradeCode.Value = value; }
        }
        #endregion Attribute : UpgradeCode
    }
    #endregion Class WixValidate
}
