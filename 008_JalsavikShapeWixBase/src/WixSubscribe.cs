/*
 * Models a Subscribe element with two Optional string attributes, Attribute and Event, each held
 * in a WixAttribute wrapper and exposed through a property over its Value. It derives from
 * WixElementBase, so it has no Id, and it lists no children.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixSubscribe : WixElementBase
    {
        /// <summary>
        /// A new empty array on each call: Subscribe declares no child element names.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	/// <summary>
	/// Both attributes are Optional, so an instance with neither set is allowed by these
	/// declarations.
	/// </summary>
	protected WixAttribute<WixAString> _wixaAttribute = new WixAttribute<WixAString>( "Attribute", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixaEvent = new WixAttribute<WixAString>( "Event", WixAttributeNecessity.Optional );

	public WixSubscribe( WixElementBase wixParent ) : base( wixParent, "Subscribe" )
	{
	}
        
        #region Attribute Attribute
	public WixAString AAttribute { 
	    get { return _wixaAttribute.Value; } 
	    set{ _wixaAttribute.Value=value ; }
	}
        #endregion

        #region Attribute Event
	public WixAString AEvent { 
	    get { return _wixaEvent.Value; } 
	    set{ _wixaEvent.Value=value ; }
	}
        #endregion

    }
}
