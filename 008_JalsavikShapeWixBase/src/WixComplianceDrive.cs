/*
 * Models a drive element inside a compliance check, holding at most one DirectorySearch child and
 * one DirectorySearchRef child, with no attributes.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region ComplianceDrive  element
    /// <summary>
    /// A drive using in ComplianceCheck
    /// </summary>
    public class WixComplianceDrive : WixElementBase
    {
        protected override string[] _ElementOrderList
        {
            get { return new string[] { "DirectorySearch", "DirectorySearchRef" }; }
        }

        #region Elements
        /// <summary>
        /// Both children are single references rather than lists and start null; the accessors
        /// below return them as stored.
        /// </summary>
        protected WixDirectorySearch _wixDirectorySearch = null;
        protected WixDirectorySearchRef _wixDirectorySearchRef = null;
        #endregion


        #region Constructors
        /// <summary>
        /// Unlike the COM+ elements, no XML namespace is assigned here, so the field keeps whatever
        /// the base constructor gives it.
        /// </summary>
        public WixComplianceDrive(WixElementBase wixParent)
            : base(wixParent, "ComplianceDrive")
        {
        }
        #endregion


        #region Attribute Accessors
        #endregion


        #region Element Accessors

        /// <summary>
        /// An instance of class <c>DirectorySearch</c>
        /// </summary>
        public WixDirectorySearch DirectorySearch
        {
            get { return _wixDirectorySearch; }
        }

        /// <summary>
        /// An instance of class <c>DirectorySearchRef</c>
        /// </summary>
        public WixDirectorySearchRef DirectorySearchRef
        {
            get { return _wixDirectorySearchRef; }
        }

        #endregion
    }
    #endregion
}
