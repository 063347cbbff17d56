using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixIconRef
	/// <summary>
	/// Reference to an entry in the Icon table.
	/// </summary>
	public class WixIconRef : WixElementWithIdBase<WixAString>
	{
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		/// <summary>
		/// No namespace is set, so IconRef keeps the base class's default namespace.
		/// </summary>
		public WixIconRef(WixElementBase wixParent) : base(wixParent, "IconRef")
        {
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
