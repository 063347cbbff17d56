/*
 * Describes one application role element in the COM+ extension namespace as a set of typed
 * attributes plus two id-keyed child lists, one for groups and one for users. Each attribute
 * accessor reads or writes the Value of its WixAttribute field. The child-list accessors return
 * the stored list fields unchanged.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region ComPlusApplicationRole  element
    /// <summary>
    /// An application role
    /// </summary>
    public class WixComPlusApplicationRole : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// A new array is built on each read. Users are listed before groups here, the reverse of
        /// the field declaration order below.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get { return new string[] { "ComPlusUserInApplicationRole", "ComPlusGroupInApplicationRole" }; }
        }

        #region Attributes
        protected WixAttribute<WixAString> _wixaApplication = new WixAttribute<WixAString> ("Application", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString> ("Description", WixAttributeNecessity.Optional);
        /// <summary>
        /// Name is the only attribute marked Required; Application and Description are Optional.
        /// </summary>
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString> ("Name", WixAttributeNecessity.Required);
        #endregion


        #region Elements
        /// <summary>
        /// Keyed by WixAString ids like the element itself; it starts null, and the accessor below
        /// returns it as stored without creating it.
        /// </summary>
        protected WixElementWithIdsList<WixComPlusGroupInApplicationRole, WixAString> _wixComPlusGroupInApplicationRole = null;

        protected WixElementWithIdsList<WixComPlusUserInApplicationRole, WixAString> _wixComPlusUserInApplicationRole = null;

        #endregion


        #region Constructors
        public WixComPlusApplicationRole(WixElementBase wixParent)
            : base(wixParent, "ComPlusApplicationRole")
        {
            // Assigned after the base constructor has run, so this instance carries the COM+
            // extension namespace and overwrites any value the base left in the field.
            _xmlNamespace = "http://schemas.microsoft.com/wix/ComPlusExtension";
        }
        #endregion


        #region Attribute Accessors

        /// <summary>
        /// Id of the COM+ application which will be associated/disassociated with the application role
        /// </summary>
        public WixAString AApplication
        {
            get { return _wixaApplication.Value; }
            set { _wixaApplication.Value = value; }
        }

        /// <summary>
        /// Description of the application role
        /// </summary>
        public WixAString ADescription
        {
            get { return _wixaDescription.Value; }
            set { _wixaDescription.Value = value; }
        }

        /// <summary>
        /// The id of this element
        /// </summary>
        public new WixAString AId
        {
            // The new property hides the inherited AId but forwards both reads and writes to it,
            // so access through either the base or the derived type reaches the same value.
            get { return base.AId; }
            set { base.AId = value; }
        }

        /// <summary>
        /// Name of the application role
        /// </summary>
        public WixAString AName
        {
            get { return _wixaName.Value; }
            set { _wixaName.Value = value; }
        }

        #endregion


        #region Element Accessors

        /// <summary>
        /// An instance of class <c>ComPlusGroupInApplicationRole</c>
        /// </summary>
        public WixElementWithIdsList<WixComPlusGroupInApplicationRole, WixAString> ComPlusGroupInApplicationRole
        {
            get { return _wixComPlusGroupInApplicationRole; }
        }

        /// <summary>
        /// An instance of class <c>ComPlusUserInApplicationRole</c>
        /// </summary>
        public WixElementWithIdsList<WixComPlusUserInApplicationRole, WixAString> ComPlusUserInApplicationRole
        {
            get { return _wixComPlusUserInApplicationRole; }
        }

        #endregion
    }
    #endregion
}
