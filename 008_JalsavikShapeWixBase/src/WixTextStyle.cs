/*
 * Models a TextStyle element with nine attributes, each held in a WixAttribute wrapper, plus the
 * Id from WixElementWithIdBase. Colour components are integer wrappers, style flags are yes/no
 * wrappers, and FaceName and Size are strings. Each property reads or writes its wrapper's Value.
 * No child element names are listed.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixTextStyle : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// A new empty array on each call, so TextStyle names no children.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	/// <summary>
	/// Blue, Green and Red are separate Optional WixAInt wrappers. No range is enforced on them
	/// here, and any of them may be set without the others.
	/// </summary>
	protected WixAttribute<WixAInt> _wixaBlue = new WixAttribute<WixAInt>( "Blue", WixAttributeNecessity.Optional );
	/// <summary>
	/// Bold, Italic, Strike and Underline are independent Optional yes/no flags.
	/// </summary>
	protected WixAttribute<WixAYesNo> _wixaBold = new WixAttribute<WixAYesNo>( "Bold", WixAttributeNecessity.Optional );
	/// <summary>
	/// FaceName and Size are the only two Required attributes of this element.
	/// </summary>
	protected WixAttribute<WixAString> _wixaFaceName = new WixAttribute<WixAString>( "FaceName", WixAttributeNecessity.Required );
	protected WixAttribute<WixAInt> _wixaGreen = new WixAttribute<WixAInt>( "Green", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaItalic = new WixAttribute<WixAYesNo>( "Italic", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAInt> _wixaRed = new WixAttribute<WixAInt>( "Red", WixAttributeNecessity.Optional );
	/// <summary>
	/// Size is a string wrapper, not an integer one like the colour values, so its text is not
	/// converted or range-checked here.
	/// </summary>
	protected WixAttribute<WixAString> _wixaSize = new WixAttribute<WixAString>( "Size", WixAttributeNecessity.Required );
	protected WixAttribute<WixAYesNo> _wixaStrike = new WixAttribute<WixAYesNo>( "Strike", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaUnderline = new WixAttribute<WixAYesNo>( "Underline", WixAttributeNecessity.Optional );

	public WixTextStyle( WixElementBase wixParent ) : base( wixParent, "TextStyle" )
	{
	}
        
        #region Attribute Blue
	public WixAInt ABlue { 
	    get { return _wixaBlue.Value; } 
	    set{ _wixaBlue.Value=value ; }
	}
        #endregion

        #region Attribute Bold
	public WixAYesNo ABold { 
	    get { return _wixaBold.Value; } 
	    set{ _wixaBold.Value=value ; }
	}
        #endregion

        #region Attribute FaceName
	public WixAString AFaceName { 
	    get { return _wixaFaceName.Value; } 
	    set{ _wixaFaceName.Value=value ; }
	}
        #endregion

        #region Attribute Green
	public WixAInt AGreen { 
	    get { return _wixaGreen.Value; } 
	    set{ _wixaGreen.Value=value ; }
	}
        #endregion

        #region Attribute Id
	/// <summary>
	/// Hides the inherited AId with new and forwards both ways to base.AId, so the Id is stored by
	/// the base class.
	/// </summary>
	public new WixAString AId { 
	    get { return base.AId; } 
	    set{ base.AId=value ; }
	}
        #endregion

        #region Attribute Italic
	public WixAYesNo AItalic { 
	    get { return _wixaItalic.Value; } 
	    set{ _wixaItalic.Value=value ; }
	}
        #endregion

        #region Attribute Red
	/// <summary>
	/// Writes go straight to the Red wrapper's Value with no clamping; the same holds for Green and
	/// Blue.
	/// </summary>
	public WixAInt ARed { 
	    get { return _wixaRed.Value; } 
	    set{ _wixaRed.Value=value ; }
	}
        #endregion

        #region Attribute Size
	public WixAString ASize { 
	    get { return _wixaSize.Value; } 
	    set{ _wixaSize.Value=value ; }
	}
        #endregion

        #region Attribute Strike
	public WixAYesNo AStrike { 
	    get { return _wixaStrike.Value; } 
	    set{ _wixaStrike.Value=value ; }
	}
        #endregion

        #region Attribute Underline
	public WixAYesNo AUnderline { 
	    get { return _wixaUnderline.Value; } 
	    set{ _wixaUnderline.Value=value ; }
	}
        #endregion

    }
}
