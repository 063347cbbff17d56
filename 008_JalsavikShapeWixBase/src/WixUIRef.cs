/*
 * Models a UIRef element whose only content is the WixAString Id held by WixElementWithIdBase; it
 * has no other attributes and no children.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixUIRef : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// A new empty array each call; UIRef lists no children.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	public WixUIRef( WixElementBase wixParent ) : base( wixParent, "UIRef" )
	{
	}
        
        #region Attribute Id
	/// <summary>
	/// Hides the inherited AId with new and forwards to base.AId in both directions.
	/// </summary>
	public new WixAString AId { 
	    get { return base.AId; } 
	    set{ base.AId=value ; }
	}
        #endregion

    }
}
