using System;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixUpgrade
    /// <summary>
    /// Upgrade
    /// Specifies pre-requisite and superseding Products for this installation.
    /// Parent Element: Product; Module
    /// </summary>
    public class WixUpgrade : WixElementWithIdBase<WixAGuid>
    {
        #region Element content

        /// <summary>
        /// The Property and UpgradeVersion lists are declared here but not assigned in this class,
        /// so they start out null unless something outside the class fills them in.
        /// </summary>
        protected WixElementWithIdsList<WixProperty, WixAString> _wixProperty;
        protected WixElementsList<WixUpgradeVersion>             _wixUpgradeVersion;

        /// <summary>
        /// Gives the order in which child elements are written: every UpgradeVersion comes before
        /// any Property, whatever order the caller added them in.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                // A new array is built on each read, so a caller that changes the returned array
                // cannot change the order used by later reads.
                return new string[] { "UpgradeVersion", "Property" };
            }
        }

        #endregion Element content
      
        #region Element constructor

        public WixUpgrade(WixElementBase wixParent) : base(wixParent, "Upgrade")
        {
        }
        #endregion Element constructor
      
        #region Property : Property_BaseType
        /// <summary>
        /// Property:   See the topic Property Table for a list of reserved properties.
        ///             Defines properties for the Product that are not already defined in
        ///             the Registry. These are typically used for search signatures and
        ///             conditional installation.
        /// </summary>
        public WixElementWithIdsList<WixProperty, WixAString> Property { get { return _wixProperty; } }
        #endregion Property : Property_BaseType
      
        #region Property : WixUpgradeVersion
        /// <summary>
        /// UpgradeVersion: Specifies an acceptable range of versions to upgrade from or up to
        ///                 and indicates properties to transfer if the upgrade occurs.
        ///                 If the upgrade most fit your scenario, you should set the Minimum and Maximum
        ///                 upgrade versions, and use the IncludeMinimum and IncludeMaximum attributes
        ///                 to specify if the range should be inclusive, exclusive, or used only for
        ///                 downgrades.
        /// </summary>
        public WixElementsList<WixUpgradeVersion> UpgradeVersion { get { return _wixUpgradeVersion; } }
        #endregion Property : WixUpgradeVersion
          
        #region Attribute : Id [Required]
        /// <summary>
        /// Hides the base Id so that this class shows it typed as a GUID and marked required; reads
        /// and writes still go straight to the base value.
        /// </summary>
        public WixAGuid AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
        #endregion Attribute : Id [Required]
    }
    #endregion Class WixUpgrade
}
