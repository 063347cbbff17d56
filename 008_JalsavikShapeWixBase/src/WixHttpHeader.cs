using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixHttpHeader
	/// <summary>
	/// Configures one HTTP header for the HTTP header collection in IIS.
	///
	/// @since WiX v3.0
	/// </summary>
	public class WixHttpHeader : WixElementBase
	{
		#region Attributes
        /// <summary>
        /// This class derives from WixElementBase rather than the identifier base, so Id is an
        /// ordinary optional attribute here instead of a required identifier.
        /// </summary>
        protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>("Id",WixAttributeNecessity.Optional);
        protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>("Name",WixAttributeNecessity.Required);
        protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>("Value",WixAttributeNecessity.Optional);
        #endregion
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		/// <summary>
		/// The element name passed to the base must stay "HttpHeader" to match the XML.
		/// </summary>
		public WixHttpHeader(WixElementBase wixParent) : base(wixParent, "HttpHeader")
        {
        	// HttpHeader is placed in the IIsExtension namespace, not the VSExtension one used by
        	// the help elements.
        	_xmlNamespace = "http://schemas.microsoft.com/wix/IIsExtension";
        }

		#region Attributes
        /// <summary>
        /// The HTTP header identifier.
        ///
        /// Attribute type: xs:string, 72 character maximum
        /// </summary>
        public WixAString AId
        {	get { return _wixaId.Value; }
			set { _wixaId.Value = value; }
		}

        /// <summary>
        /// The HTTP header name.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString AName
        {	get { return _wixaName.Value; }
			set { _wixaName.Value = value; }
		}

        /// <summary>
        /// The HTTP header value.
        ///
        /// Attribute type: xs:string
        /// </summary>
        public WixAString AValue
        {	get { return _wixaValue.Value; }
			set { _wixaValue.Value = value; }
		}
        #endregion
	}
	#endregion

}
