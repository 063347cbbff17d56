using System;
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixIgnoreTable
	/// <summary>
	/// The inherited identifier holds the name of the table to ignore, not a separate identifier.
	/// </summary>
	public class WixIgnoreTable : WixElementWithIdBase<WixAString>
	{
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		public WixIgnoreTable(WixElementBase wixParent) : base(wixParent, "IgnoreTable")
        {
        }

		#region Attributes
        /// <summary>
        /// Required ID.  Name of the table to ignore.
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
