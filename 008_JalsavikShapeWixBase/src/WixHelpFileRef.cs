using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixHelpFileRef
	/// <summary>
	/// References a help file in a help file collection.
	///
	/// @since WiX v3.0
	/// </summary>
	public class WixHelpFileRef : WixElementWithIdBase<WixAString>
	{
        /// <summary>
        /// No child elements are listed, so a HelpFileRef is a leaf that carries only its
        /// identifier.
        /// </summary>
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		public WixHelpFileRef(WixElementBase wixParent) : base(wixParent, "HelpFileRef")
        {
        	// Kept in the VSExtension namespace so it matches the HelpCollectionRef that contains
        	// it.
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
