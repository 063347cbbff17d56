using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixHelpFilterRef
	/// <summary>
	/// References a help filter in a help file collection.
	///
	/// @since WiX v3.0
	/// </summary>
	public class WixHelpFilterRef : WixElementWithIdBase<WixAString>
	{
        /// <summary>
        /// No child elements are listed; this reference carries only its identifier.
        /// </summary>
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		public WixHelpFilterRef(WixElementBase wixParent) : base(wixParent, "HelpFilterRef")
        {
        	// The namespace must match the VSExtension help elements that this one refers to.
        	_xmlNamespace = "http://schemas.microsoft.com/wix/VSExtension";
        }

		#region Attributes
        /// <summary>
        /// Required identifier.
        /// Identifier for this element.
        ///
        /// Attribute type: xs:string, 72 character maximum
        /// </summary>
        public new WixAString AId
        {
            get { return base.AId; }
            set { base.AId = value; }
        }
        #endregion
	}
	#endregion

}
