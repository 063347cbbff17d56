/*
 * Models a UIText element carrying the WixAString Id from WixElementWithIdBase, plus text content
 * that InnerText reads and writes directly on the node held in _xmlNode. It has no other
 * attributes and no children.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixUIText : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Returns a new empty array each call, so UIText declares no child element names.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	public WixUIText( WixElementBase wixParent ) : base( wixParent, "UIText" )
	{
	}
        
        #region Attribute Id
	public new WixAString AId { 
	    get { return base.AId; } 
	    set{ base.AId=value ; }
	}
        #endregion

	/// <summary>
	/// The text lives in the node's content, not in an attribute wrapper, and is passed through
	/// unchanged in both directions.
	/// </summary>
	public string InnerText
	{
	    get{return _xmlNode.InnerText; }
	    set{_xmlNode.InnerText=value; }
	}

    }
}
