/*
 * Models an UpgradeVersion element, which carries attributes and inner text but lists no child
 * element kinds. Eleven WixAttribute fields each bind an XML attribute name to a necessity flag.
 * Matching properties forward to each field's Value. The InnerText property goes straight to the
 * node held by the base class. The constructor fixes the element name and leaves the rest of the
 * setup to the base.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixUpgradeVersion
    /// <summary>
    /// UpgradeVersion
    /// Specifies an acceptable range of versions to upgrade from or up to and indicates properties to transfer if the upgrade occurs.
    ///         If the upgrade most fit your scenario, you should set the Minimum and Maximum
    ///         upgrade versions, and use the IncludeMinimum and IncludeMaximum attributes
    ///         to specify if the range should be inclusive, exclusive, or used only for
    ///         downgrades.
    /// Parent Element: Upgrade
    /// </summary>
    public class WixUpgradeVersion : WixElementBase
    {
        #region Element content

        /// <summary>
        /// Returns a new, empty array, so this element names no child element kinds. Its only
        /// content besides attributes is the inner text handled at the end of the class.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[0];
            }
        }
        #endregion Element content
        #region Element attributes
        /// <summary>
        /// There are eleven attributes, and Property is the only Required one. The flags use
        /// WixAYesNo, while language, bounds, property name and feature list are kept as plain
        /// strings.
        /// </summary>
        protected WixAttribute<WixAYesNo>   _wixaExcludeLanguages = new WixAttribute<WixAYesNo>("ExcludeLanguages", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaIgnoreRemoveFailure = new WixAttribute<WixAYesNo>("IgnoreRemoveFailure", WixAttributeNecessity.Optional);
        /// <summary>
        /// IncludeMaximum and IncludeMinimum are stored apart from the Maximum and Minimum bounds,
        /// so setting a flag does not set its bound, and the reverse is also true.
        /// </summary>
        protected WixAttribute<WixAYesNo>   _wixaIncludeMaximum = new WixAttribute<WixAYesNo>("IncludeMaximum", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaIncludeMinimum = new WixAttribute<WixAYesNo>("IncludeMinimum", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>  _wixaLanguage = new WixAttribute<WixAString>("Language", WixAttributeNecessity.Optional);
        /// <summary>
        /// Maximum and Minimum are free strings. Nothing in this class checks that they parse as
        /// versions or that Minimum does not exceed Maximum.
        /// </summary>
        protected WixAttribute<WixAString>  _wixaMaximum = new WixAttribute<WixAString>("Maximum", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaMigrateFeatures = new WixAttribute<WixAYesNo>("MigrateFeatures", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>  _wixaMinimum = new WixAttribute<WixAString>("Minimum", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaOnlyDetect = new WixAttribute<WixAYesNo>("OnlyDetect", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>  _wixaProperty = new WixAttribute<WixAString>("Property", WixAttributeNecessity.Required);
        /// <summary>
        /// RemoveFeatures is one string value, so any list it holds is kept as a single piece of
        /// text and is not split here.
        /// </summary>
        protected WixAttribute<WixAString>  _wixaRemoveFeatures = new WixAttribute<WixAString>("RemoveFeatures", WixAttributeNecessity.Optional);

        #endregion Element attributes
      
        #region Element constructor

        /// <summary>
        /// The element name is a fixed literal passed to the base, so the caller supplies only the
        /// parent element.
        /// </summary>
        public WixUpgradeVersion(WixElementBase wixParent) : base(wixParent, "UpgradeVersion")
        {
        }
        #endregion Element constructor

        #region Attribute : ExcludeLanguages
        public WixAYesNo AExcludeLanguages
        {
            get { return _wixaExcludeLanguages.Value;  }
            set { _wixaExcludeLanguages.Value = value; }
        }
        #endregion Attribute : ExcludeLanguages

        #region Attribute : IgnoreRemoveFailure
        public WixAYesNo AIgnoreRemoveFailure
        {
            get { return _wixaIgnoreRemoveFailure.Value;  }
            set { _wixaIgnoreRemoveFailure.Value = value; }
        }
        #endregion Attribute : IgnoreRemoveFailure

        #region Attribute : IncludeMaximum
        public WixAYesNo AIncludeMaximum
        {
            get { return _wixaIncludeMaximum.Value;  }
            set { _wixaIncludeMaximum.Value = value; }
        }
        #endregion Attribute : IncludeMaximum

        #region Attribute : IncludeMinimum
        public WixAYesNo AIncludeMinimum
        {
            get { return _wixaIncludeMinimum.Value;  }
            set { _wixaIncludeMinimum.Value = value; }
        }
        #endregion Attribute : IncludeMinimum

        #region Attribute : Language
        public WixAString ALanguage
        {
            get { return _wixaLanguage.Value;  }
            set { _wixaLanguage.Value = value; }
        }
        #endregion Attribute : Language

        #region Attribute : Maximum
        public WixAString AMaximum
        {
            get { return _wixaMaximum.Value;  }
            set { _wixaMaximum.Value = value; }
        }
        #endregion Attribute : Maximum

        #region Attribute : MigrateFeatures
        public WixAYesNo AMigrateFeatures
        {
            get { return _wixaMigrateFeatures.Value;  }
            set { _wixaMigrateFeatures.Value = value; }
        }
        #endregion Attribute : MigrateFeatures

        #region Attribute : Minimum
        public WixAString AMinimum
        {
            get { return _wixaMinimum.Value;  }
            set { _wixaMinimum.Value = value; }
        }
        #endregion Attribute : Minimum

        #region Attribute : OnlyDetect
        public WixAYesNo AOnlyDetect
        {
            get { return _wixaOnlyDetect.Value;  }
            set { _wixaOnlyDetect.Value = value; }
        }
        #endregion Attribute : OnlyDetect

        #region Attribute : Property [Required]
        /// <summary>
        /// Property is the one Required attribute. The getter and setter go directly to the field's
        /// Value, so the requirement is not enforced in this class.
        /// </summary>
        public WixAString AProperty
        {
            get { return _wixaProperty.Value;  }
            set { _wixaProperty.Value = value; }
        }
        #endregion Attribute : Property [Required]

        #region Attribute : RemoveFeatures
        public WixAString ARemoveFeatures
        {
            get { return _wixaRemoveFeatures.Value;  }
            set { _wixaRemoveFeatures.Value = value; }
        }
        #endregion Attribute : RemoveFeatures

        #region Inner text

        /// <summary>
        /// Gets or sets the inner text of the element.
        /// </summary>
        /// <value>A string value for the inner text.</value>
        public string InnerText
        {
            // Reads and writes the InnerText of the base's node directly, with no check or
            // conversion. It is the only member here that works on the node itself rather than
            // through a WixAttribute.
            get { return _xmlNode.InnerText; }
            set { _xmlNode.InnerText = value; }
        }
        #endregion Inner text
    }
    #endregion Class WixUpgradeVersion
}
