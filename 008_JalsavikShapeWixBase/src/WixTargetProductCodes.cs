/*
 * Models a TargetProductCodes element: an Id-keyed list of TargetProductCode children plus one
 * Optional yes/no Replace attribute held in a WixAttribute wrapper. It derives from WixElementBase
 * and has no Id of its own. The child list is exposed read-only.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixTargetProductCodes : WixElementBase
    {
        /// <summary>
        /// Keyed by WixAString, which matches the Id type of WixTargetProductCode.
        /// </summary>
        protected WixElementWithIdsList<WixTargetProductCode, WixAString> _wixTargetProductCode;

        protected override string[] _ElementOrderList
        {
            get
            {
                // A new array on each call holding the one child name, TargetProductCode.
                return new string[] { "TargetProductCode" };
            }
        }

	/// <summary>
	/// Replace is Optional and is this element's only attribute.
	/// </summary>
	protected WixAttribute<WixAYesNo> _wixaReplace = new WixAttribute<WixAYesNo>( "Replace", WixAttributeNecessity.Optional );

	public WixTargetProductCodes( WixElementBase wixParent ) : base( wixParent, "TargetProductCodes" )
	{
	}
        
        #region Element TargetProductCode
	public WixElementWithIdsList<WixTargetProductCode, WixAString> TargetProductCode { 
	    get { return _wixTargetProductCode; }
	}
        #endregion

        #region Attribute Replace
	public WixAYesNo AReplace { 
	    get { return _wixaReplace.Value; } 
	    set{ _wixaReplace.Value=value ; }
	}
        #endregion

    }
}
