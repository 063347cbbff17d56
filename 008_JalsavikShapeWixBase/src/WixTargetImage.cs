/*
 * Models a TargetImage element with a list of SymbolPath children and an Id-keyed list of
 * TargetFile children, whose keys use the same WixAString type as TargetFile's Id. Five attributes
 * are held in WixAttribute wrappers, and only Order is Required. Id comes from
 * WixElementWithIdBase. Children are reached through read-only properties, and _ElementOrderList
 * puts SymbolPath before TargetFile.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixTargetImage : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// A list here, whereas WixTargetFile holds a single SymbolPath object.
        /// </summary>
        protected WixElementsList<WixSymbolPath> _wixSymbolPath;
        /// <summary>
        /// Keyed by WixAString, the same type as WixTargetFile's AId.
        /// </summary>
        protected WixElementWithIdsList<WixTargetFile, WixAString> _wixTargetFile;

        protected override string[] _ElementOrderList
        {
            get
            {
                // Returns a new array on each call; the two names match the two child fields
                // above, in this order.
                return new string[] { "SymbolPath", "TargetFile" };
            }
        }

	protected WixAttribute<WixAYesNo> _wixaIgnoreMissingFiles = new WixAttribute<WixAYesNo>( "IgnoreMissingFiles", WixAttributeNecessity.Optional );
	/// <summary>
	/// Order is the only Required attribute of this element and is typed as an integer wrapper.
	/// </summary>
	protected WixAttribute<WixAInt> _wixaOrder = new WixAttribute<WixAInt>( "Order", WixAttributeNecessity.Required );
	/// <summary>
	/// SourceFile and src are separate Optional wrappers. Setting one has no effect on the other,
	/// and nothing here checks that at most one is used.
	/// </summary>
	protected WixAttribute<WixAString> _wixaSourceFile = new WixAttribute<WixAString>( "SourceFile", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixasrc = new WixAttribute<WixAString>( "src", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixaValidation = new WixAttribute<WixAString>( "Validation", WixAttributeNecessity.Optional );

	public WixTargetImage( WixElementBase wixParent ) : base( wixParent, "TargetImage" )
	{
	}
        
        #region Element SymbolPath
	public WixElementsList<WixSymbolPath> SymbolPath { 
	    get { return _wixSymbolPath; }
	}
        #endregion

        #region Element TargetFile
	/// <summary>
	/// Returns the list object itself with no setter, so targets are added or removed through the
	/// list rather than by replacing it.
	/// </summary>
	public WixElementWithIdsList<WixTargetFile, WixAString> TargetFile { 
	    get { return _wixTargetFile; }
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

        #region Attribute IgnoreMissingFiles
	public WixAYesNo AIgnoreMissingFiles { 
	    get { return _wixaIgnoreMissingFiles.Value; } 
	    set{ _wixaIgnoreMissingFiles.Value=value ; }
	}
        #endregion

        #region Attribute Order
	/// <summary>
	/// Reads and writes the Required Order wrapper's Value directly; an unset Order is not detected
	/// in this class.
	/// </summary>
	public WixAInt AOrder { 
	    get { return _wixaOrder.Value; } 
	    set{ _wixaOrder.Value=value ; }
	}
        #endregion

        #region Attribute SourceFile
	public WixAString ASourceFile { 
	    get { return _wixaSourceFile.Value; } 
	    set{ _wixaSourceFile.Value=value ; }
	}
        #endregion

        #region Attribute src
	public WixAString Asrc { 
	    get { return _wixasrc.Value; } 
	    set{ _wixasrc.Value=value ; }
	}
        #endregion

        #region Attribute Validation
	public WixAString AValidation { 
	    get { return _wixaValidation.Value; } 
	    set{ _wixaValidation.Value=value ; }
	}
        #endregion

    }
}
