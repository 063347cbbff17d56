/*
 * Models one SqlScript element in the SQL extension namespace. Each of its eleven attributes lives
 * in a WixAttribute wrapper field and is exposed through a typed property that reads or writes the
 * wrapper's Value. The constructor hands the parent and the element name to WixElementWithIdBase
 * and then sets _xmlNamespace. Id is held by the base class, BinaryKey is the only Required
 * attribute, and no child element names are listed.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixSqlScript : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Builds and returns a new empty array on every call, so this element names no children. A
        /// caller that changes the returned array cannot affect later calls.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	/// <summary>
	/// BinaryKey is the only attribute here declared Required; every wrapper below it is Optional.
	/// Each wrapper pairs the literal attribute name string with its necessity, so editing the
	/// string changes which attribute the field stands for.
	/// </summary>
	protected WixAttribute<WixAString> _wixaBinaryKey = new WixAttribute<WixAString>( "BinaryKey", WixAttributeNecessity.Required );
	/// <summary>
	/// The three execute flags and the three rollback flags all use WixAYesNo and are declared
	/// independently. No combination of them is checked in this class.
	/// </summary>
	protected WixAttribute<WixAYesNo> _wixaContinueOnError = new WixAttribute<WixAYesNo>( "ContinueOnError", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaExecuteOnInstall = new WixAttribute<WixAYesNo>( "ExecuteOnInstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaExecuteOnReinstall = new WixAttribute<WixAYesNo>( "ExecuteOnReinstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaExecuteOnUninstall = new WixAttribute<WixAYesNo>( "ExecuteOnUninstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaRollbackOnInstall = new WixAttribute<WixAYesNo>( "RollbackOnInstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaRollbackOnReinstall = new WixAttribute<WixAYesNo>( "RollbackOnReinstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaRollbackOnUninstall = new WixAttribute<WixAYesNo>( "RollbackOnUninstall", WixAttributeNecessity.Optional );
	/// <summary>
	/// Sequence is the only attribute of this element typed as WixAInt; SqlDb and User below are
	/// plain strings.
	/// </summary>
	protected WixAttribute<WixAInt> _wixaSequence = new WixAttribute<WixAInt>( "Sequence", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixaSqlDb = new WixAttribute<WixAString>( "SqlDb", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixaUser = new WixAttribute<WixAString>( "User", WixAttributeNecessity.Optional );

	/// <summary>
	/// The literal "SqlScript" passed to the base is the element name this class represents.
	/// </summary>
	public WixSqlScript( WixElementBase wixParent ) : base( wixParent, "SqlScript" )
	{
		// This runs after the base constructor has finished, so it replaces whatever value the
		// base left in _xmlNamespace.
		_xmlNamespace= "http://schemas.microsoft.com/wix/SqlExtension";
	}
        
        #region Attribute BinaryKey
	/// <summary>
	/// Like every attribute property in this class, both accessors go straight to the wrapper's
	/// Value and perform no checks of their own.
	/// </summary>
	public WixAString ABinaryKey { 
	    get { return _wixaBinaryKey.Value; } 
	    set{ _wixaBinaryKey.Value=value ; }
	}
        #endregion

        #region Attribute ContinueOnError
	public WixAYesNo AContinueOnError { 
	    get { return _wixaContinueOnError.Value; } 
	    set{ _wixaContinueOnError.Value=value ; }
	}
        #endregion

        #region Attribute ExecuteOnInstall
	public WixAYesNo AExecuteOnInstall { 
	    get { return _wixaExecuteOnInstall.Value; } 
	    set{ _wixaExecuteOnInstall.Value=value ; }
	}
        #endregion

        #region Attribute ExecuteOnReinstall
	public WixAYesNo AExecuteOnReinstall { 
	    get { return _wixaExecuteOnReinstall.Value; } 
	    set{ _wixaExecuteOnReinstall.Value=value ; }
	}
        #endregion

        #region Attribute ExecuteOnUninstall
	public WixAYesNo AExecuteOnUninstall { 
	    get { return _wixaExecuteOnUninstall.Value; } 
	    set{ _wixaExecuteOnUninstall.Value=value ; }
	}
        #endregion

        #region Attribute Id
	/// <summary>
	/// Declared with new to hide the inherited AId. Both accessors forward to base.AId, so the
	/// value read or written is the one the base class holds.
	/// </summary>
	public new WixAString AId { 
	    get { return base.AId; } 
	    set{ base.AId=value ; }
	}
        #endregion

        #region Attribute RollbackOnInstall
	public WixAYesNo ARollbackOnInstall { 
	    get { return _wixaRollbackOnInstall.Value; } 
	    set{ _wixaRollbackOnInstall.Value=value ; }
	}
        #endregion

        #region Attribute RollbackOnReinstall
	public WixAYesNo ARollbackOnReinstall { 
	    get { return _wixaRollbackOnReinstall.Value; } 
	    set{ _wixaRollbackOnReinstall.Value=value ; }
	}
        #endregion

        #region Attribute RollbackOnUninstall
	public WixAYesNo ARollbackOnUninstall { 
	    get { return _wixaRollbackOnUninstall.Value; } 
	    set{ _wixaRollbackOnUninstall.Value=value ; }
	}
        #endregion

        #region Attribute Sequence
	public WixAInt ASequence { 
	    get { return _wixaSequence.Value; } 
	    set{ _wixaSequence.Value=value ; }
	}
        #endregion

        #region Attribute SqlDb
	public WixAString ASqlDb { 
	    get { return _wixaSqlDb.Value; } 
	    set{ _wixaSqlDb.Value=value ; }
	}
        #endregion

        #region Attribute User
	public WixAString AUser { 
	    get { return _wixaUser.Value; } 
	    set{ _wixaUser.Value=value ; }
	}
        #endregion

    }
}
