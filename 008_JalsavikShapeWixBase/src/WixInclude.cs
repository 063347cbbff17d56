/*
 * Models an Include element with no attributes of its own, and an empty child-element order list.
 */
using System.Xml.XPath;

namespace Jalsavik.Shape.WixBase
{
	#region WixInclude
	public class WixInclude : WixElementBase
	{
        protected override string[] _ElementOrderList
        { get
            {
            	return new string[0];
            }    }

		public WixInclude(WixElementBase wixParent) : base(wixParent, "Include")
        {
        }
	}
	#endregion

}
