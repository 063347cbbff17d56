/*
 * Models a TargetFile element. Its only attribute is the Id held by WixElementWithIdBase, and its
 * content is children: one SymbolPath plus lists of IgnoreRange and ProtectRange elements. Each
 * child field is exposed through a read-only property, and _ElementOrderList names the three
 * children in a fixed sequence.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixTargetFile : WixElementWithIdBase<WixAString>
    {
        /// <summary>
        /// Kept as lists, so a target file may hold several ignore ranges and several protect
        /// ranges.
        /// </summary>
        protected WixElementsList<WixIgnoreRange> _wixIgnoreRange;
        protected WixElementsList<WixProtectRange> _wixProtectRange;
        /// <summary>
        /// A single SymbolPath object, not a list, unlike the SymbolPath list held by
        /// WixTargetImage.
        /// </summary>
        protected WixSymbolPath _wixSymbolPath;

        protected override string[] _ElementOrderList
        {
            get
            {
                // Returns a new array on each call. Its three names match the three child fields
                // above, with SymbolPath first, then IgnoreRange, then ProtectRange.
                return new string[] { "SymbolPath", "IgnoreRange", "ProtectRange" };
            }
        }

	public WixTargetFile( WixElementBase wixParent ) : base( wixParent, "TargetFile" )
	{
	}
        
        #region Element IgnoreRange
	/// <summary>
	/// Read-only: callers get the list object itself and work through it, since there is no setter
	/// that replaces the list.
	/// </summary>
	public WixElementsList<WixIgnoreRange> IgnoreRange { 
	    get { return _wixIgnoreRange; }
	}
        #endregion

        #region Element ProtectRange
	public WixElementsList<WixProtectRange> ProtectRange { 
	    get { return _wixProtectRange; }
	}
        #endregion

        #region Element SymbolPath
	public WixSymbolPath SymbolPath { 
	    get { return _wixSymbolPath; }
	}
        #endregion

        #region Attribute Id
	public new WixAString AId { 
	    get { return base.AId; } 
	    set{ base.AId=value ; }
	}
        #endregion

    }
}
