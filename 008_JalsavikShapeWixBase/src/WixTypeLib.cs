/*
 * Models a TypeLib element whose Id, held by the base class, is a WixAGuid rather than a string.
 * It holds Id-keyed lists of AppId, Class and Interface children, all keyed by WixAGuid. Twelve
 * attributes are held in WixAttribute wrappers and exposed through properties over their Value,
 * and Language is the only Required one. _ElementOrderList names the three child kinds in a fixed
 * sequence.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    /// <summary>
    /// The base is instantiated with WixAGuid, so the inherited Id and the new AId below are
    /// GUID-typed.
    /// </summary>
    public class WixTypeLib : WixElementWithIdBase<WixAGuid>
    {
        /// <summary>
        /// All three child lists are keyed by WixAGuid, the same key type this element uses for its
        /// own Id.
        /// </summary>
        protected WixElementWithIdsList<WixAppId, WixAGuid> _wixAppId;
        protected WixElementWithIdsList<WixClass, WixAGuid> _wixClass;
        protected WixElementWithIdsList<WixInterface, WixAGuid> _wixInterface;

        protected override string[] _ElementOrderList
        {
            get
            {
                // Returns a new array on each call; its three names match the three child list
                // fields, in the order AppId, Class, Interface.
                return new string[] { "AppId", "Class", "Interface" };
            }
        }

	/// <summary>
	/// Advertise, Control, HasDiskImage, Hidden and Restricted are independent Optional yes/no
	/// flags; no combination of them is checked here.
	/// </summary>
	protected WixAttribute<WixAYesNo> _wixaAdvertise = new WixAttribute<WixAYesNo>( "Advertise", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaControl = new WixAttribute<WixAYesNo>( "Control", WixAttributeNecessity.Optional );
	/// <summary>
	/// Cost, MajorVersion, MinorVersion and ResourceId are Optional WixAInt wrappers with no range
	/// enforced in this class.
	/// </summary>
	protected WixAttribute<WixAInt> _wixaCost = new WixAttribute<WixAInt>( "Cost", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixaDescription = new WixAttribute<WixAString>( "Description", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaHasDiskImage = new WixAttribute<WixAYesNo>( "HasDiskImage", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixaHelpDirectory = new WixAttribute<WixAString>( "HelpDirectory", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaHidden = new WixAttribute<WixAYesNo>( "Hidden", WixAttributeNecessity.Optional );
	/// <summary>
	/// Language is the only attribute of TypeLib declared Required, and it is typed as an integer
	/// wrapper.
	/// </summary>
	protected WixAttribute<WixAInt> _wixaLanguage = new WixAttribute<WixAInt>( "Language", WixAttributeNecessity.Required );
	/// <summary>
	/// MajorVersion and MinorVersion are separate wrappers, so either can be set without the other.
	/// </summary>
	protected WixAttribute<WixAInt> _wixaMajorVersion = new WixAttribute<WixAInt>( "MajorVersion", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAInt> _wixaMinorVersion = new WixAttribute<WixAInt>( "MinorVersion", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAInt> _wixaResourceId = new WixAttribute<WixAInt>( "ResourceId", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaRestricted = new WixAttribute<WixAYesNo>( "Restricted", WixAttributeNecessity.Optional );

	public WixTypeLib( WixElementBase wixParent ) : base( wixParent, "TypeLib" )
	{
	}
        
        #region Element AppId
	public WixElementWithIdsList<WixAppId, WixAGuid> AppId { 
	    get { return _wixAppId; }
	}
        #endregion

        #region Element Class
	/// <summary>
	/// Returns the list object itself with no setter, so children are changed through the list.
	/// </summary>
	public WixElementWithIdsList<WixClass, WixAGuid> Class { 
	    get { return _wixClass; }
	}
        #endregion

        #region Element Interface
	public WixElementWithIdsList<WixInterface, WixAGuid> Interface { 
	    get { return _wixInterface; }
	}
        #endregion

        #region Attribute Advertise
	public WixAYesNo AAdvertise { 
	    get { return _wixaAdvertise.Value; } 
	    set{ _wixaAdvertise.Value=value ; }
	}
        #endregion

        #region Attribute Control
	public WixAYesNo AControl { 
	    get { return _wixaControl.Value; } 
	    set{ _wixaControl.Value=value ; }
	}
        #endregion

        #region Attribute Cost
	public WixAInt ACost { 
	    get { return _wixaCost.Value; } 
	    set{ _wixaCost.Value=value ; }
	}
        #endregion

        #region Attribute Description
	public WixAString ADescription { 
	    get { return _wixaDescription.Value; } 
	    set{ _wixaDescription.Value=value ; }
	}
        #endregion

        #region Attribute HasDiskImage
	public WixAYesNo AHasDiskImage { 
	    get { return _wixaHasDiskImage.Value; } 
	    set{ _wixaHasDiskImage.Value=value ; }
	}
        #endregion

        #region Attribute HelpDirectory
	public WixAString AHelpDirectory { 
	    get { return _wixaHelpDirectory.Value; } 
	    set{ _wixaHelpDirectory.Value=value ; }
	}
        #endregion

        #region Attribute Hidden
	public WixAYesNo AHidden { 
	    get { return _wixaHidden.Value; } 
	    set{ _wixaHidden.Value=value ; }
	}
        #endregion

        #region Attribute Id
	/// <summary>
	/// Declared with new and typed WixAGuid; both accessors forward to base.AId.
	/// </summary>
	public new WixAGuid AId { 
	    get { return base.AId; } 
	    set{ base.AId=value ; }
	}
        #endregion

        #region Attribute Language
	/// <summary>
	/// Reads and writes the Required Language wrapper's Value directly; an unset value is not
	/// detected here.
	/// </summary>
	public WixAInt ALanguage { 
	    get { return _wixaLanguage.Value; } 
	    set{ _wixaLanguage.Value=value ; }
	}
        #endregion

        #region Attribute MajorVersion
	public WixAInt AMajorVersion { 
	    get { return _wixaMajorVersion.Value; } 
	    set{ _wixaMajorVersion.Value=value ; }
	}
        #endregion

        #region Attribute MinorVersion
	public WixAInt AMinorVersion { 
	    get { return _wixaMinorVersion.Value; } 
	    set{ _wixaMinorVersion.Value=value ; }
	}
        #endregion

        #region Attribute ResourceId
	public WixAInt AResourceId { 
	    get { return _wixaResourceId.Value; } 
	    set{ _wixaResourceId.Value=value ; }
	}
        #endregion

        #region Attribute Restricted
	public WixAYesNo ARestricted { 
	    get { return _wixaRestricted.Value; } 
	    set{ _wixaRestricted.Value=value ; }
	}
        #endregion

    }
}
