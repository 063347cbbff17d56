/*
 * Models a WebAddress element in an extension namespace. It has four attributes plus the inherited
 * Id, and no child element kinds. The constructor passes the parent and element name to the base,
 * then overwrites _xmlNamespace. Each property forwards to one attribute field's Value.
 */
using System;

namespace Jalsavik.Shape.WixBase
{
    #region Class WixWebAddress
    /// <summary>
    /// WebAddress
    /// Specifies an address (IP, port/header, secure) the web site should publish under.
    /// Parent Element: Web
    /// </summary>
    public class WixWebAddress : WixElementWithIdBase<WixAString>
    {
        #region Element content

        protected override string[] _ElementOrderList
        {
            get
            {
                // Returns a new, empty array because this element names no child kinds.
                return new string[0];
            }
        }
        #endregion Element content
        #region Element attributes
        protected WixAttribute<WixAString>   _wixaHeader = new WixAttribute<WixAString>("Header", WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString>   _wixaIP = new WixAttribute<WixAString>("IP", WixAttributeNecessity.Optional);
        /// <summary>
        /// Port is the only Required attribute here. It is typed as a string, so nothing in this
        /// class checks that it is numeric or within a port range.
        /// </summary>
        protected WixAttribute<WixAString>   _wixaPort = new WixAttribute<WixAString>("Port", WixAttributeNecessity.Required);
        /// <summary>
        /// Secure is the only flag. Header and IP are Optional strings.
        /// </summary>
        protected WixAttribute<WixAYesNo>    _wixaSecure = new WixAttribute<WixAYesNo>("Secure", WixAttributeNecessity.Optional);

        #endregion Element attributes
      
        #region Element constructor

        public WixWebAddress(WixElementBase wixParent) : base(wixParent, "WebAddress")
        {
            // This runs after the base constructor and replaces whatever namespace value the base
            // left in the field.
            _xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }
        #endregion Element constructor

        #region Attribute : Header
        public WixAString AHeader
        {
            get { return _wixaHeader.Value;  }
            set { _wixaHeader.Value = value; }
        }
        #endregion Attribute : Header

        #region Attribute : Id [Required]
        /// <summary>
        /// Shares storage with base.AId.
        /// </summary>
        public WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
        #endregion Attribute : Id [Required]

        #region Attribute : IP
        public WixAString AIP
        {
            get { return _wixaIP.Value;  }
            set { _wixaIP.Value = value; }
        }
        #endregion Attribute : IP

        #region Attribute : Port [Required]
        public WixAString APort
        {
            get { return _wixaPort.Value;  }
            set { _wixaPort.Value = value; }
        }
        #endregion Attribute : Port [Required]

        #region Attribute : Secure
        public WixAYesNo ASecure
        {
            get { return _wixaSecure.Value;  }
            set { _wixaSecure.Value = value; }
        }
        #endregion Attribute : Secure
    }
    #endregion Class WixWebAddress
}
