/*
 * Models a TargetProductCode element whose only content is the WixAString Id kept by
 * WixElementWithIdBase; it has no other attributes and no children.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixTargetProductCode : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// A new empty array each call; no child element names are declared.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	public WixTargetProductCode( WixElementBase wixParent ) : base( wixParent, "TargetProductCode" )
	{
	}
        
        #region Attribute Id
	/// <summary>
	/// Declared with new and forwards both ways to base.AId, so reads and writes reach the base
	/// class's Id.
	/// </summary>
	public new WixAString AId { 
	    get { return base.AId; } 
	    set{ base.AId=value ; }
	}
        #endregion

    }
}
