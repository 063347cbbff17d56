/*
 * Models a User element in an extension namespace. It describes an account through twelve
 * attribute holders and a list of GroupRef children keyed by id. The constructor passes the parent
 * and element name to the base, then overwrites _xmlNamespace with the extension's namespace
 * string. Each attribute property forwards to one field's Value. The Id is taken from the base
 * through the AId property.
 */
using System;
using System.Text.RegularExpressions;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixUser
    /// <summary>
    /// User
    /// Creates a local or domain user.
    /// Parent Element: Component
    /// </summary>
    public class WixUser : WixElementWithIdBase<WixAString>
    {
        #region Element content

        /// <summary>
        /// Group references are held in an id-keyed list with WixAString ids, which is the only
        /// child kind this element names.
        /// </summary>
        protected WixElementWithIdsList<WixGroupRef, WixAString>             _wixGroupRef;

        protected override string[] _ElementOrderList
        {
            get
            {
                // The single entry matches the one child list above. A new array is built on each
                // read.
                return new string[] { "GroupRef" };
            }
        }
        #endregion Element content
        #region Element attributes
        /// <summary>
        /// There are twelve attributes, and only Name is Required. Domain, Name and Password are
        /// strings, and the other nine are WixAYesNo flags.
        /// </summary>
        protected WixAttribute<WixAYesNo>   _wixaCanNotChangePassword = new WixAttribute<WixAYesNo>("CanNotChangePassword", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaCreateUser = new WixAttribute<WixAYesNo>("CreateUser", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaDisabled = new WixAttribute<WixAYesNo>("Disabled", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>  _wixaDomain = new WixAttribute<WixAString>("Domain", WixAttributeNecessity.Optional);
        /// <summary>
        /// FailIfExists and UpdateIfExists are independent holders. This class keeps no rule
        /// between them, so both can be set at once.
        /// </summary>
        protected WixAttribute<WixAYesNo>   _wixaFailIfExists = new WixAttribute<WixAYesNo>("FailIfExists", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaLogonAsService = new WixAttribute<WixAYesNo>("LogonAsService", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>  _wixaName = new WixAttribute<WixAString>("Name", WixAttributeNecessity.Required);
        protected WixAttribute<WixAString>  _wixaPassword = new WixAttribute<WixAString>("Password", WixAttributeNecessity.Optional);
        /// <summary>
        /// PasswordExpired and PasswordNeverExpires are also stored independently, with no
        /// cross-check here.
        /// </summary>
        protected WixAttribute<WixAYesNo>   _wixaPasswordExpired = new WixAttribute<WixAYesNo>("PasswordExpired", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaPasswordNeverExpires = new WixAttribute<WixAYesNo>("PasswordNeverExpires", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaRemoveOnUninstall = new WixAttribute<WixAYesNo>("RemoveOnUninstall", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAYesNo>   _wixaUpdateIfExists = new WixAttribute<WixAYesNo>("UpdateIfExists", WixAttributeNecessity.Optional);

        #endregion Element attributes
      
        #region Element constructor

        public WixUser(WixElementBase wixParent) : base(wixParent, "User")
        {
            // This assignment runs after the base constructor, so it replaces whatever value the
            // base left in _xmlNamespace. Removing it would leave this element with the base's
            // namespace value.
            _xmlNamespace = "http://schemas.microsoft.com/wix/UtilExtension";
        }
        #endregion Element constructor
      
        #region Property : WixGroupRef
        /// <summary>
        /// GroupRef: Reference to the Group element.
        /// </summary>
        public WixElementWithIdsList<WixGroupRef, WixAString> GroupRef { get { return _wixGroupRef; } }
        #endregion Property : WixGroupRef

        #region Attribute : CanNotChangePassword
        public WixAYesNo ACanNotChangePassword
        {
            get { return _wixaCanNotChangePassword.Value;  }
            set { _wixaCanNotChangePassword.Value = value; }
        }
        #endregion Attribute : CanNotChangePassword

        #region Attribute : CreateUser
        public WixAYesNo ACreateUser
        {
            get { return _wixaCreateUser.Value;  }
            set { _wixaCreateUser.Value = value; }
        }
        #endregion Attribute : CreateUser

        #region Attribute : Disabled
        public WixAYesNo ADisabled
        {
            get { return _wixaDisabled.Value;  }
            set { _wixaDisabled.Value = value; }
        }
        #endregion Attribute : Disabled

        #region Attribute : Domain
        public WixAString ADomain
        {
            get { return _wixaDomain.Value;  }
            set { _wixaDomain.Value = value; }
        }
        #endregion Attribute : Domain

        #region Attribute : FailIfExists
        public WixAYesNo AFailIfExists
        {
            get { return _wixaFailIfExists.Value;  }
            set { _wixaFailIfExists.Value = value; }
        }
        #endregion Attribute : FailIfExists

        #region Attribute : Id [Required]
        /// <summary>
        /// Shares storage with base.AId, so a value set through either name is seen through the
        /// other.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
        #endregion Attribute : Id [Required]

        #region Attribute : LogonAsService
        public WixAYesNo ALogonAsService
        {
            get { return _wixaLogonAsService.Value;  }
            set { _wixaLogonAsService.Value = value; }
        }
        #endregion Attribute : LogonAsService

        #region Attribute : Name [Required]
        public WixAString AName
        {
            get { return _wixaName.Value;  }
            set { _wixaName.Value = value; }
        }
        #endregion Attribute : Name [Required]

        #region Attribute : Password
        /// <summary>
        /// Password is held like the other string attributes and passes straight through to its
        /// field's Value.
        /// </summary>
        public WixAString APassword
        {
            get { return _wixaPassword.Value;  }
            set { _wixaPassword.Value = value; }
        }
        #endregion Attribute : Password

        #region Attribute : PasswordExpired
        public WixAYesNo APasswordExpired
        {
            get { return _wixaPasswordExpired.Value;  }
            set { _wixaPasswordExpired.Value = value; }
        }
        #endregion Attribute : PasswordExpired

        #region Attribute : PasswordNeverExpires
        public WixAYesNo APasswordNeverExpires
        {
            get { return _wixaPasswordNeverExpires.Value;  }
            set { _wixaPasswordNeverExpires.Value = value; }
        }
        #endregion Attribute : PasswordNeverExpires

        #region Attribute : RemoveOnUninstall
        public WixAYesNo ARemoveOnUninstall
        {
            get { return _wixaRemoveOnUninstall.Value;  }
            set { _wixaRemoveOnUninstall.Value = value; }
        }
        #endregion Attribute : RemoveOnUninstall

        #region Attribute : UpdateIfExists
        public WixAYesNo AUpdateIfExists
        {
            get { return _wixaUpdateIfExists.Value;  }
            set { _wixaUpdateIfExists.Value = value; }
        }
        #endregion Attribute : UpdateIfExists
    }
    #endregion Class WixUser
}
