/*
 * Models one SqlString element in the SQL extension namespace. It carries the same execute,
 * rollback, sequence, database and user attributes as WixSqlScript, but a Required SQL attribute
 * takes the place of BinaryKey. Every attribute is a WixAttribute wrapper field exposed through a
 * property over its Value. Id comes from WixElementWithIdBase, and the element lists no children.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixSqlString : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Returns a new empty array on each call, so no child element names are declared for
        /// SqlString.
        /// </summary>
        protected override string[] _ElementOrderList
        {
            get
            {
                return new string[] { };
            }
        }

	/// <summary>
	/// Apart from SQL, every wrapper in this group is declared Optional. The execute and rollback
	/// yes/no flags are separate fields, and this class places no rule on how they combine.
	/// </summary>
	protected WixAttribute<WixAYesNo> _wixaContinueOnError = new WixAttribute<WixAYesNo>( "ContinueOnError", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaExecuteOnInstall = new WixAttribute<WixAYesNo>( "ExecuteOnInstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaExecuteOnReinstall = new WixAttribute<WixAYesNo>( "ExecuteOnReinstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaExecuteOnUninstall = new WixAttribute<WixAYesNo>( "ExecuteOnUninstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaRollbackOnInstall = new WixAttribute<WixAYesNo>( "RollbackOnInstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaRollbackOnReinstall = new WixAttribute<WixAYesNo>( "RollbackOnReinstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAYesNo> _wixaRollbackOnUninstall = new WixAttribute<WixAYesNo>( "RollbackOnUninstall", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAInt> _wixaSequence = new WixAttribute<WixAInt>( "Sequence", WixAttributeNecessity.Optional );
	/// <summary>
	/// SQL is the only attribute of this element declared Required. It is typed as a plain string
	/// wrapper, so the text passes through without any parsing here.
	/// </summary>
	protected WixAttribute<WixAString> _wixaSQL = new WixAttribute<WixAString>( "SQL", WixAttributeNecessity.Required );
	protected WixAttribute<WixAString> _wixaSqlDb = new WixAttribute<WixAString>( "SqlDb", WixAttributeNecessity.Optional );
	protected WixAttribute<WixAString> _wixaUser = new WixAttribute<WixAString>( "User", WixAttributeNecessity.Optional );

	/// <summary>
	/// The literal "SqlString" is the element name given to the base along with the parent.
	/// </summary>
	public WixSqlString( WixElementBase wixParent ) : base( wixParent, "SqlString" )
	{
		// Set after the base constructor runs, so it overrides any namespace value the base
		// assigned.
		_xmlNamespace= "http://schemas.microsoft.com/wix/SqlExtension";
	}
        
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
	/// Hides the inherited AId with new and delegates both ways to base.AId. The stored Id
	/// therefore stays in the base class, not in a local wrapper.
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

        #region Attribute SQL
	/// <summary>
	/// Get and set go straight to the SQL wrapper's Value; no trimming or validation happens in
	/// this class.
	/// </summary>
	public WixAString ASQL { 
	    get { return _wixaSQL.Value; } 
	    set{ _wixaSQL.Value=value ; }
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
