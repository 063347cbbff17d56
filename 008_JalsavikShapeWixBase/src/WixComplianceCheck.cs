/*
 * Models a compliance check element with no attributes, holding four id-keyed search lists and one
 * single ComplianceDrive child. Each accessor returns its field unchanged, so any child not yet
 * assigned reads back as null.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region ComplianceCheck  element
    /// <summary>
    /// Compliance check - checks for uninstalled components
    /// </summary>
    public class WixComplianceCheck : WixElementBase
    {
        protected override string[] _ElementOrderList
        {
            // ComplianceDrive comes first in this name list, even though its field and accessor
            // are placed after the search lists in the class.
            get { return new string[] { "ComplianceDrive", "ComponentSearch", "RegistrySearch", "IniFileSearch", "DirectorySearch" }; }
        }

        #region Elements

        /// <summary>
        /// Each of the four search lists is keyed by WixAString ids, and all four start null.
        /// </summary>
        protected WixElementWithIdsList<WixComponentSearch, WixAString> _wixComponentSearch = null;

        protected WixElementWithIdsList<WixDirectorySearch, WixAString> _wixDirectorySearch = null;

        protected WixElementWithIdsList<WixIniFileSearch, WixAString> _wixIniFileSearch = null;

        protected WixElementWithIdsList<WixRegistrySearch, WixAString> _wixRegistrySearch = null;
        /// <summary>
        /// A single child rather than a list; with no initializer it keeps the default of null.
        /// </summary>
        protected WixComplianceDrive _wixComplianceDrive;

        #endregion


        #region Constructors
        public WixComplianceCheck(WixElementBase wixParent)
            : base(wixParent, "ComplianceCheck")
        {
        }
        #endregion


        #region Attribute Accessors

        #endregion


        #region Element Accessors

        /// <summary>
        /// An instance of class <c>ComponentSearch</c>
        /// </summary>
        public WixElementWithIdsList<WixComponentSearch, WixAString> ComponentSearch
        {
            get { return _wixComponentSearch; }
        }

        /// <summary>
        /// An instance of class <c>DirectorySearch</c>
        /// </summary>
        public WixElementWithIdsList<WixDirectorySearch, WixAString> DirectorySearch
        {
            get { return _wixDirectorySearch; }
        }

        /// <summary>
        /// An instance of class <c>IniFileSearch</c>
        /// </summary>
        public WixElementWithIdsList<WixIniFileSearch, WixAString> IniFileSearch
        {
            get { return _wixIniFileSearch; }
        }

        /// <summary>
        /// An instance of class <c>RegistrySearch</c>
        /// </summary>
        public WixElementWithIdsList<WixRegistrySearch, WixAString> RegistrySearch
        {
            get { return _wixRegistrySearch; }
        }

        #endregion
        /// <summary>
        /// Sits outside the accessor region but works like the others, returning the single drive
        /// or null.
        /// </summary>
        public WixComplianceDrive ComplianceDrive { get { return _wixComplianceDrive; } }
    }
    #endregion
}
