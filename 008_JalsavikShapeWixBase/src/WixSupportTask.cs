/*
 * Models a SupportTask element in the gaming extension namespace, with a Required Name and an
 * Optional Address, both plain strings held in WixAttribute wrappers. The constructor passes the
 * parent and element name to WixElementBase, then sets _xmlNamespace. No children are listed.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixSupportTask : WixElementBase
    {
        /// <summary>
        /// Returns a new empty array on every call, so SupportTask declares no child element names.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	protected WixAttribute<WixAString> _wixaAddress = new WixAttribute<WixAString>( "Address", WixAttributeNecessity.Optional );
	/// <summary>
	/// Name is the only Required attribute of this element; Address above it is Optional.
	/// </summary>
	protected WixAttribute<WixAString> _wixaName = new WixAttribute<WixAString>( "Name", WixAttributeNecessity.Required );
	public WixSupportTask( WixElementBase wixParent ) : base( wixParent, "SupportTask" )
	{
		// This is assigned after the base constructor, so it replaces any namespace value the base
		// set.
		_xmlNamespace= "http://schemas.microsoft.com/wix/GamingExtension";
	}
        
        #region Attribute Address
	public WixAString AAddress { 
	    get { return _wixaAddress.Value; } 
	    set{ _wixaAddress.Value=value ; }
	}
        #endregion

        #region Attribute Name
	public WixAString AName { 
	    get { return _wixaName.Value; } 
	    set{ _wixaName.Value=value ; }
	}
        #endregion

    }
}
