using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.ComponentModel.Com2Interop;

namespace Jalsavik.Controls
{
	/// <summary>
	/// ComboBox with ListView for the selection window
	/// </summary>
	public class ListViewComboBox : PopupComboBox<ListViewComboBoxPopup>
    {
        #region Properties

		//This is the drop down object
		private ListViewEx _listView;

		/// <summary>
		/// Access to the drop down
		/// </summary>
		[Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(
			DesignerSerializationVisibility.Hidden)]
		public ListViewEx ListView
        {
			get { return _listView; }
        }

		/// <summary>
		/// Currently selected item.
		/// </summary>
		protected ListViewItem _selectedItem;

		/// <summary>
		/// Returns who's selected in the dropdown panel
		/// </summary>
		[global::System.ComponentModel.DesignerSerializationVisibility(
			DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object SelectedListViewItemTag
        {
            get
            {
				// the check should return faster than getting from the text
				if (_selectedItem == null ||
					Text != _selectedItem.Text)
                {
					// When nothing is selected or the text no longer matches the selected item,
					// the tag of the first item with exactly this text is returned, or null if no
					// item has it.
					return _GetItemFromText(Text);
                }

				return _selectedItem.Tag;
            }
        }

		#region MinHeight
		/// <summary>
		/// MinHeight and MaxHeight are passed to the popup each time it opens, so changes apply on
		/// the next drop-down.
		/// </summary>
		private int _minHeight = 5;
		/// <summary>
		/// Gets/Sets the minimum drop down height.
		/// </summary>
		[Category("ListViewComboBox")]
		[DefaultValue(5)]
		public int MinHeight
        {
			get { return _minHeight; }
			set { _minHeight = value; }
        }
		#endregion

		#region MaxHeight
		private int _maxHeight = 250;
		/// <summary>
		/// Gets/Sets the maximum drop down height.
		/// </summary>
		[Category("ListViewComboBox")]
		[DefaultValue(250)]
		public int MaxHeight
        {
			get { return _maxHeight; }
			set { _maxHeight = value; }
        }
		#endregion
        #endregion

        #region Constructors
		/// <summary>
		/// Constructs a new ListViewComboBox.
		/// </summary>
		public ListViewComboBox()
        {
			_listView = new ListViewEx();
			//Set all basic properties from List
			_listView.Height = 1000;
			_listView.Dock = DockStyle.Fill;
			_listView.View = View.Details;
			_listView.HideSelection = false;
			_listView.FullRowSelect = true;
			_listView.HeaderStyle = ColumnHeaderStyle.None;
			_listView.MultiSelect = false;
			_listView.EnableAutoFillColumn = true;
			_listView.Columns.Add("", 1000);

			// The commit handler is attached only at run time, so at design time changes to the
			// list selection never alter the text or raise SelectionChangeCommitted.
			if (DesignTime.InDesignTime == false)
			{
				_listView.ItemSelectionCommited += new
					ListViewEx.ItemSelectedHandler(_listView_ItemSelectionCommited);
			}
        }
        #endregion

		#region SelectTag
		/// <summary>
		/// This method sets an entry of the collection to focus from the sided tag
		/// </summary>
		/// <param name="tag"></param>
		/// <returns>true if an item with the specified tag exists.</returns>
		public bool SelectItemByTag(object tag)
        {
			for (int i = 0; i < Items.Count; i++)
            {
                // Matches by reference or by Equals, and the first matching item wins. A null tag
                // matches an item whose tag is null.
                if (Items[i].Tag == tag ||
                    (Items[i].Tag != null && Items[i].Tag.Equals(tag)))
                {
					Items[i].Selected = true;
					_selectedItem = Items[i];
					_SetComboBoxText(_selectedItem.Text,
						_GetImageForSelectedItem(_selectedItem));
					return true;
                }
            }

			//Not Found
			if (_selectedItem != null)
				_selectedItem.Selected = false;
			_selectedItem = null;
			// When no tag matches, both the selection and the displayed text are cleared.
			// LanguageComboBox.SelectedLanguage relies on this.
			_SetComboBoxText("", null);
			return false;
        }

		/// <summary>
		/// Selects an item with a specified text.
		/// </summary>
		/// <param name="text">The item text.</param>
		/// <returns>Returns the found items tag or null if no matching item
		/// was found.</returns>
		public object SelectItemByText(string text)
		{
			// Unlike SelectItemByTag, a text that matches nothing leaves the current selection and
			// text as they are.
			for (int i = 0; i < Items.Count; i++)
			{
				if (Items[i].Text == text)
				{
					Items[i].Selected = true;
					_selectedItem = Items[i];
					_SetComboBoxText(_selectedItem.Text,
						_GetImageForSelectedItem(_selectedItem));
					return _selectedItem.Tag;
				}
			}

			return null;
		}

		private object _GetItemFromText(string text)
		{
			// The comparison is exact and case-sensitive, and the first match wins.
			foreach (ListViewItem item in _listView.Items)
			{
				if (item.Text == text)
				{
					return item.Tag;
				}
			}
			return null;
		}
		#endregion

        #region Collections and selection
		/// <summary>
		/// returns the items of the list
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public new ListView.ListViewItemCollection Items
			{ get { return _listView.Items; } }

		/// <exclude/>
		protected override ListViewComboBoxPopup _ShowPopup()
		{
			// Copied on every open, so a font change on the combo box reaches the list the next
			// time it drops down.
			_listView.Font = Font;
			ListViewComboBoxPopup dropDown = new ListViewComboBoxPopup();
			dropDown.ShowPopup(this, _minHeight, _maxHeight);

			return dropDown;
		}

		private void _listView_ItemSelectionCommited(object sender, EventArgs e)
		{
			if ((_listView.SelectedIndices.Count == 0) &&
			    (_selectedItem == null))
			{
				// This could happen when pressing Up/Down so the ListControl
				// attemts to show a selected item because there is none yet.
				return;
			}

			// Clearing the selection after one existed shows the "none selected" text and raises
			// the event, and _selectedItem is cleared as well.
			if (_listView.SelectedIndices.Count == 0)
			{
				_selectedItem = null;
				_SetComboBoxText(new LocString("ListViewComboBox.NoneSelected"), null);
				OnSelectionChangeCommitted(e);
				return;
			}

            // Picking the item that is already selected again raises no event.
            if (_listView.SelectedItems[0] != _selectedItem)
            {
                _selectedItem = _listView.SelectedItems[0];
                _SetComboBoxText(_selectedItem.Text,
					_GetImageForSelectedItem(_selectedItem));
                OnSelectionChangeCommitted(e);
            }
        }

        private Image _GetImageForSelectedItem(ListViewItem selectedItem)
        {
            if (selectedItem.ImageList != null)
            {
                // An image index takes precedence over an image key. -1 means that no index was
                // set.
                if (selectedItem.ImageIndex != -1)
                {
                    return selectedItem.ImageList.Images[selectedItem.ImageIndex];
                }
                else if (selectedItem.ImageList.Images.ContainsKey(selectedItem.ImageKey))
                {
                    return _selectedItem.ImageList.Images[selectedItem.ImageKey];
                }
            }

            return null;
        }
        #endregion

        #region Events
        /// <exclude/>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // In DropDownList style the text uses the highlight colour only while focused.
            // OnLostFocus restores it.
            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                ForeColor = SystemColors.HighlightText;
            }
        }

        /// <exclude/>
		protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                ForeColor = SystemColors.WindowText;
            }
        }
        #endregion
	}
}
