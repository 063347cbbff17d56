/*
 * Models a HelpCollectionRef element in the VSExtension namespace, holding an identifier and a
 * list of HelpFileRef children. The constructor passes the element name to the base class.
 * _ElementOrderList builds a new one-entry array on each read, naming HelpFileRef as its only
 * child element kind.
 */
using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixHelpCollectionRef
	/// <summary>
	/// References a help file collection.
	///
	/// @since WiX v3.0
	/// </summary>
	public class WixHelpCollectionRef : WixElementWithIdBase<WixAString>
	{
		#region HelpFileRef
        protected WixElementWithIdsList<WixHelpFileRef,WixAString> _wixHelpFileRef;

        public WixElementWithIdsList<WixHelpFileRef,WixAString> HelpFileRef
        {	get { return _wixHelpFileRef; }
        }
		#endregion
        protected override string[] _ElementOrderList
        { get
            {
				string[] ret = new string[1];
				ret[0] = "HelpFileRef";
            	return ret;
            }    }

		public WixHelpCollectionRef(WixElementBase wixParent) : base(wixParent, "HelpCollectionRef")
        {
        	// This is set after the base constructor has run, so it replaces any namespace the
        	// base assigned.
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
