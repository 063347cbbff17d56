/*
 * Models a SymbolPath element whose only attribute, Path, is a Required string read and written
 * through its wrapper's Value; it has no children.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixSymbolPath : WixElementBase
    {
        /// <summary>
        /// Returns a new empty array on each call: SymbolPath has no child elements.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	/// <summary>
	/// Path is Required, and it is this element's only attribute.
	/// </summary>
	protected WixAttribute<WixAString> _wixaPath = new WixAttribute<WixAString>( "Path", WixAttributeNecessity.Required );
	public WixSymbolPath( WixElementBase wixParent ) : base( wixParent, "SymbolPath" )
	{
	}
        
        #region Attribute Path
	public WixAString APath { 
	    get { return _wixaPath.Value; } 
	    set{ _wixaPath.Value=value ; }
	}
        #endregion

    }
}
