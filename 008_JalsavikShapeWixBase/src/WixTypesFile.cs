/*
 * Models a TypesFile element in the PowerShell extension namespace, with two Optional string
 * attributes, FileId and SnapIn, held in WixAttribute wrappers and exposed through properties over
 * their Value. It derives from WixElementBase, has no Id and lists no children.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixTypesFile : WixElementBase
    {
        /// <summary>
        /// A new empty array on each call; TypesFile declares no child element names.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	/// <summary>
	/// Both FileId and SnapIn are Optional, so an instance with neither set is allowed by these
	/// declarations.
	/// </summary>
	protected WixAttribute<WixAString> _wixaFileId = new WixAttribute<WixAString>( "FileId", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixaSnapIn = new WixAttribute<WixAString>( "SnapIn", WixAttributeNecessity.Optional );
	public WixTypesFile( WixElementBase wixParent ) : base( wixParent, "TypesFile" )
	{
		// Assigned after the base constructor runs, so this replaces any namespace value the base
		// left in _xmlNamespace.
		_xmlNamespace= "http://schemas.microsoft.com/wix/PSExtension";
	}
        
        #region Attribute FileId
	public WixAString AFileId { 
	    get { return _wixaFileId.Value; } 
	    set{ _wixaFileId.Value=value ; }
	}
        #endregion

        #region Attribute SnapIn
	public WixAString ASnapIn { 
	    get { return _wixaSnapIn.Value; } 
	    set{ _wixaSnapIn.Value=value ; }
	}
        #endregion

    }
}
