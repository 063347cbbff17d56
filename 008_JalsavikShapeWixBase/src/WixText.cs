/*
 * Models a Text element that has two Optional string attributes, SourceFile and src, and whose
 * InnerText property reads and writes the text content of the node held in _xmlNode. Unlike the
 * attributes, that content does not go through a WixAttribute wrapper. No child element names are
 * listed.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixText : WixElementBase
    {
        /// <summary>
        /// A new empty array each call; Text declares no child element names.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	/// <summary>
	/// SourceFile and src are independent Optional wrappers; nothing in this class checks that only
	/// one is set.
	/// </summary>
	protected WixAttribute<WixAString> _wixaSourceFile = new WixAttribute<WixAString>( "SourceFile", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixasrc = new WixAttribute<WixAString>( "src", WixAttributeNecessity.Optional );
	public WixText( WixElementBase wixParent ) : base( wixParent, "Text" )
	{
	}
        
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

	/// <summary>
	/// Reads and writes the node's text content directly through _xmlNode rather than through an
	/// attribute wrapper, and passes the string unchanged in both directions.
	/// </summary>
	public string InnerText
	{
	    get{return _xmlNode.InnerText; }
	    set{_xmlNode.InnerText=value; }
	}

    }
}
