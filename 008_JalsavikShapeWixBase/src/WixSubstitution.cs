/*
 * Models a Substitution element with four string attributes, each held in a WixAttribute wrapper
 * and read or written through a property over its Value. Column, Row and Table are Required and
 * Value is Optional. It derives from WixElementBase rather than the Id-bearing base, so it has no
 * Id property, and it lists no children.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixSubstitution : WixElementBase
    {
        /// <summary>
        /// Returns a new empty array each call, so Substitution names no children.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	/// <summary>
	/// Column, Row and Table are the three Required attributes. Value, the last one, is the only
	/// Optional attribute.
	/// </summary>
	protected WixAttribute<WixAString> _wixaColumn = new WixAttribute<WixAString>( "Column", WixAttributeNecessity.Required );
	protected WixAttribute<WixAString> _wixaRow = new WixAttribute<WixAString>( "Row", WixAttributeNecessity.Required );
	protected WixAttribute<WixAString> _wixaTable = new WixAttribute<WixAString>( "Table", WixAttributeNecessity.Required );
	/// <summary>
	/// Value is declared Optional, so a substitution that sets only Column, Row and Table still
	/// meets these declarations.
	/// </summary>
	protected WixAttribute<WixAString> _wixaValue = new WixAttribute<WixAString>( "Value", WixAttributeNecessity.Optional );

	public WixSubstitution( WixElementBase wixParent ) : base( wixParent, "Substitution" )
	{
	}
        
        #region Attribute Column
	/// <summary>
	/// Each property forwards directly to its wrapper's Value with no conversion or checks.
	/// </summary>
	public WixAString AColumn { 
	    get { return _wixaColumn.Value; } 
	    set{ _wixaColumn.Value=value ; }
	}
        #endregion

        #region Attribute Row
	public WixAString ARow { 
	    get { return _wixaRow.Value; } 
	    set{ _wixaRow.Value=value ; }
	}
        #endregion

        #region Attribute Table
	public WixAString ATable { 
	    get { return _wixaTable.Value; } 
	    set{ _wixaTable.Value=value ; }
	}
        #endregion

        #region Attribute Value
	public WixAString AValue { 
	    get { return _wixaValue.Value; } 
	    set{ _wixaValue.Value=value ; }
	}
        #endregion

    }
}
