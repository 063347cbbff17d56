/*
 * Models a UI element that groups many kinds of child elements. Seventeen are held as lists, some
 * keyed by a WixAString Id and some plain, and AdminUISequence and InstallUISequence are single
 * objects. Every child field is exposed through a read-only property. _ElementOrderList names all
 * nineteen child kinds in one fixed sequence that differs from the alphabetical order of the
 * fields. UI derives from WixElementBase, so its Id is an ordinary Optional attribute wrapper, not
 * the base-held Id used by the WixElementWithIdBase types.
 */
using System;


namespace Jalsavik.Shape.WixBase
{
    public class WixUI : WixElementBase
    {
        /// <summary>
        /// Id-keyed lists are used for children whose types carry a WixAString Id, such as
        /// BillboardAction, Binary, Dialog, Property, TextStyle, UIRef and UIText. The rest, such
        /// as ComboBox, Error and Publish, are plain WixElementsList.
        /// </summary>
        protected WixElementWithIdsList<WixBillboardAction, WixAString> _wixBillboardAction;
        protected WixElementWithIdsList<WixBinary, WixAString> _wixBinary;
        protected WixElementsList<WixComboBox> _wixComboBox;
        protected WixElementWithIdsList<WixDialog, WixAString> _wixDialog;
        protected WixElementWithIdsList<WixDialogRef, WixAString> _wixDialogRef;
        protected WixElementsList<WixEmbeddedUI> _wixEmbeddedUI;
        protected WixElementsList<WixError> _wixError;
        protected WixElementsList<WixListBox> _wixListBox;
        protected WixElementsList<WixListView> _wixListView;
        protected WixElementsList<WixProgressText> _wixProgressText;
        protected WixElementWithIdsList<WixProperty, WixAString> _wixProperty;
        protected WixElementWithIdsList<WixPropertyRef, WixAString> _wixPropertyRef;
        protected WixElementsList<WixPublish> _wixPublish;
        protected WixElementsList<WixRadioButtonGroup> _wixRadioButtonGroup;
        protected WixElementWithIdsList<WixTextStyle, WixAString> _wixTextStyle;
        protected WixElementWithIdsList<WixUIRef, WixAString> _wixUIRef;
        protected WixElementWithIdsList<WixUIText, WixAString> _wixUIText;
        /// <summary>
        /// These two sequence children are single objects, not lists, so a UI holds at most one of
        /// each through these fields.
        /// </summary>
        protected WixAdminUISequence _wixAdminUISequence;
        protected WixInstallUISequence _wixInstallUISequence;

        protected override string[] _ElementOrderList
        {
            get
            {
                // Returns a new array on each call with nineteen names, one per child field above.
                // The sequence begins with EmbeddedUI, Error and ProgressText and ends with
                // Binary, AdminUISequence, InstallUISequence and UIRef, which is not the order in
                // which the fields are declared.
                return new string[] { "EmbeddedUI", "Error", "ProgressText", "BillboardAction", "ComboBox", "ListBox", "ListView", "RadioButtonGroup", "TextStyle", "UIText", "Dialog", "DialogRef", "Publish", "PropertyRef", "Property", "Binary", "AdminUISequence", "InstallUISequence", "UIRef" };
            }
        }

	/// <summary>
	/// UI has no Id-bearing base, so Id is declared here as an Optional wrapper; an instance
	/// without an Id meets this declaration.
	/// </summary>
	protected WixAttribute<WixAString> _wixaId = new WixAttribute<WixAString>( "Id", WixAttributeNecessity.Optional );

	public WixUI( WixElementBase wixParent ) : base( wixParent, "UI" )
	{
	}
        
        #region Element BillboardAction
	/// <summary>
	/// Like every child property in this class, this returns the stored object with no setter, so
	/// children are changed through it rather than by replacing it.
	/// </summary>
	public WixElementWithIdsList<WixBillboardAction, WixAString> BillboardAction { 
	    get { return _wixBillboardAction; }
	}
        #endregion

        #region Element Binary
	public WixElementWithIdsList<WixBinary, WixAString> Binary { 
	    get { return _wixBinary; }
	}
        #endregion

        #region Element ComboBox
	public WixElementsList<WixComboBox> ComboBox { 
	    get { return _wixComboBox; }
	}
        #endregion

        #region Element Dialog
	public WixElementWithIdsList<WixDialog, WixAString> Dialog { 
	    get { return _wixDialog; }
	}
        #endregion

        #region Element DialogRef
	public WixElementWithIdsList<WixDialogRef, WixAString> DialogRef { 
	    get { return _wixDialogRef; }
	}
        #endregion

        #region Element EmbeddedUI
	public WixElementsList<WixEmbeddedUI> EmbeddedUI { 
	    get { return _wixEmbeddedUI; }
	}
        #endregion

        #region Element Error
	public WixElementsList<WixError> Error { 
	    get { return _wixError; }
	}
        #endregion

        #region Element ListBox
	public WixElementsList<WixListBox> ListBox { 
	    get { return _wixListBox; }
	}
        #endregion

        #region Element ListView
	public WixElementsList<WixListView> ListView { 
	    get { return _wixListView; }
	}
        #endregion

        #region Element ProgressText
	public WixElementsList<WixProgressText> ProgressText { 
	    get { return _wixProgressText; }
	}
        #endregion

        #region Element Property
	public WixElementWithIdsList<WixProperty, WixAString> Property { 
	    get { return _wixProperty; }
	}
        #endregion

        #region Element PropertyRef
	public WixElementWithIdsList<WixPropertyRef, WixAString> PropertyRef { 
	    get { return _wixPropertyRef; }
	}
        #endregion

        #region Element Publish
	public WixElementsList<WixPublish> Publish { 
	    get { return _wixPublish; }
	}
        #endregion

        #region Element RadioButtonGroup
	public WixElementsList<WixRadioButtonGroup> RadioButtonGroup { 
	    get { return _wixRadioButtonGroup; }
	}
        #endregion

        #region Element TextStyle
	public WixElementWithIdsList<WixTextStyle, WixAString> TextStyle { 
	    get { return _wixTextStyle; }
	}
        #endregion

        #region Element UIRef
	public WixElementWithIdsList<WixUIRef, WixAString> UIRef { 
	    get { return _wixUIRef; }
	}
        #endregion

        #region Element UIText
	public WixElementWithIdsList<WixUIText, WixAString> UIText { 
	    get { return _wixUIText; }
	}
        #endregion

        #region Element AdminUISequence
	/// <summary>
	/// Returns the single AdminUISequence object; there is no setter.
	/// </summary>
	public WixAdminUISequence AdminUISequence { 
	    get { return _wixAdminUISequence; }
	}
        #endregion

        #region Element InstallUISequence
	public WixInstallUISequence InstallUISequence { 
	    get { return _wixInstallUISequence; }
	}
        #endregion

        #region Attribute Id
	/// <summary>
	/// Not marked new, unlike the AId properties in the WixElementWithIdBase classes. It reads and
	/// writes the local Optional wrapper's Value.
	/// </summary>
	public WixAString AId { 
	    get { return _wixaId.Value; } 
	    set{ _wixaId.Value=value ; }
	}
        #endregion

    }
}
