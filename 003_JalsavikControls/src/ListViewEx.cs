/*
 * Extends the WinForms ListView with header-versus-list context menus, extra selection events,
 * selection helpers, a fill column that takes up the spare width in Details view, and
 * drag-and-drop reordering with a live preview; a small text comparer and the cancelable rearrange
 * event arguments sit alongside it. Selection overrides set _enableAllItemsDeselectedEvent, and
 * the mouse-up and key-up handlers read it to decide whether to raise AllItemsDeselected. For
 * reordering, OnItemDrag records the dragged item and its original slot. OnDragOver then moves
 * that item on each hover, OnDragDrop keeps the move, and OnDragLeave or a refused drop restores
 * the slot. Fill-column updates run from layout, column-width, reorder and WM_WINDOWPOSCHANGING
 * handling, with _internal set while the fill column's own width is being assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Jalsavik.WindowsAPI;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Jalsavik.Controls
{
    /// <summary>
    /// An instance of this class can be given as a parameter to the Sort() method of List(Of ListViewItem).
    /// </summary>
    public class ListViewItemComparerByText : IComparer<ListViewItem>
    {
        #region IComparer<ListViewItem> Members

        /// <summary>
        /// Compares the values.
        /// </summary>
        /// <param name="a">The first item.</param>
        /// <param name="b">The second item.</param>
        /// <returns></returns>
        public int Compare(ListViewItem a, ListViewItem b)
        {
            // string.CompareTo uses the current culture's rules, not ordinal order, so case and
            // accents follow culture sorting.
            return a.Text.CompareTo(b.Text);
        }

        #endregion
    }

    /// <summary>
    /// A subclassed ListView.
    /// </summary>
    public class ListViewEx : ListView
    {
        #region Contextmenu

        /// <summary>
        /// Win32 message id of WM_CONTEXTMENU, matched in WndProc to choose between the header menu
        /// and the list menu.
        /// </summary>
        private const int WM_CONTEXTMENU = 0x7B;

        /// <summary>
        /// The selection cache has to exist before the first read of VirtualSelectedItems, which
        /// adds to and removes from it.
        /// </summary>
        public ListViewEx()
        {
            DoubleBuffered = true;
            _cachedVirtualSelectedItems = new List<ListViewItem>();
        }

        #endregion Contextmenu

        /// <summary>
        /// Mirrors the Win32 RECT layout that GetWindowRect fills, so the order of the four fields
        /// must stay as it is.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        /// <summary>
        /// LVM_GETHEADER is LVM_FIRST + 31; sent to the list view, it returns the handle of its
        /// header child window.
        /// </summary>
        private const int LVM_FIRST = 0x1000;
        private const int LVM_GETHEADER = (LVM_FIRST + 31);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// GetHeaderHeight treats a nonzero return as success before it reads the rectangle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern long GetWindowRect(HandleRef hWnd, out RECT lpRect);

        /// <summary>
        /// Screen position of the last MouseMove; OnItemDrag compares it with MousePosition and
        /// ignores the drag if the cursor has not moved since then.
        /// </summary>
        private Point _lastMouseScreenPosition = Point.Empty;

        #region VirtualSelectedItems

        [Browsable(false)]
        public List<ListViewItem> VirtualSelectedItems
        {
            // Keeps one persistent list in step with SelectedIndices: indices not yet cached are
            // appended, then cached items whose index is no longer selected are dropped. Items
            // already cached keep their place, so the list follows the order in which items were
            // first selected. Example: cache [5] and selection {2,5} give [5,2]. The same instance
            // is returned on every read.
            get
            {
                foreach (int id in SelectedIndices)
                {
                    if (!(_cachedVirtualSelectedItems.Exists(delegate(ListViewItem i) { return i.Index == id; })))
                        _cachedVirtualSelectedItems.Add(Items[id]);
                }
                // Removals are gathered first because removing from _cachedVirtualSelectedItems
                // inside its own foreach would throw.
                List<ListViewItem> itemsToRemove = new List<ListViewItem>();
                foreach (ListViewItem item in _cachedVirtualSelectedItems)
                {
                    if (!(SelectedIndices.Contains(item.Index)))
                        itemsToRemove.Add(item);
                }
                foreach (ListViewItem itemToRemove in itemsToRemove)
                {
                    _cachedVirtualSelectedItems.Remove(itemToRemove);
                }

                return _cachedVirtualSelectedItems;
            }
        }

        #endregion VirtualSelectedItems

        #region Events

        /// <summary>
        /// Clears or sets the all-deselected flag from the remaining selection count, and raises
        /// ItemSelectionCommited only when the range was selected, not deselected.
        /// </summary>
        protected override void OnVirtualItemsSelectionRangeChanged(ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            Log.CI();
            base.OnVirtualItemsSelectionRangeChanged(e);
            _enableAllItemsDeselectedEvent = (SelectedIndices.Count == 0);
            if (e.IsSelected)
            {
                OnItemSelectionCommited(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// The flag follows only the latest item change. When a deselection is followed by a
        /// selection, the later event clears the flag, so the next mouse-up raises nothing.
        /// </summary>
        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            Log.CI();
            base.OnItemSelectionChanged(e);
            _enableAllItemsDeselectedEvent = !e.IsSelected;
            if (e.IsSelected)
            {
                OnItemSelectionCommited(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// The flag is not reset here, so AllItemsDeselected is raised again on each later mouse-up
        /// or key-up until a selection event clears it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            Log.CI();
            base.OnMouseUp(e);
            OnUserMouseKeyUp();
            if (_enableAllItemsDeselectedEvent)
            {
                OnAllItemsDeselected(this,new System.EventArgs());
            }
        }

        /// <summary>
        /// Same sequence as OnMouseUp: UserMouseKeyUp first, then AllItemsDeselected if the flag is
        /// set.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            Log.CI();
            base.OnKeyUp(e);
            OnUserMouseKeyUp();
            if (_enableAllItemsDeselectedEvent)
            {
                OnAllItemsDeselected(this,new System.EventArgs());
            }
        }

        /// <summary>
        /// Provides the options for behaving like Mac applications (selects the item the mouse is over if mouse button is pressed).
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Stored before the base call, in screen coordinates, so it can be compared directly
            // with Control.MousePosition in OnItemDrag.
            _lastMouseScreenPosition = PointToScreen(e.Location);
            base.OnMouseMove(e);
            // Hover selection applies only while the left button is held, and only in
            // single-select mode, where selecting one item replaces the previous one.
            if (_selectOnMouseOver && e.Button == MouseButtons.Left && MultiSelect == false)
            {
                ListViewItem item = GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    if (item.Selected == false)
                    {
                        item.Selected = true;
                        // Moving the focus along with the selection makes keyboard navigation
                        // continue from the hovered item.
                        FocusedItem = item;
                    }
                }
            }
        }

        #endregion Events

        #region Contextmenu

        /// <summary>
        /// Routes WM_CONTEXTMENU, whose LParam packs the screen x in the low word and y in the high
        /// word, to the header menu or the list menu.
        /// </summary>
        private void _WndProc_WM_CONTEXTMENU(ref Message m)
        {
            Log.CI();
            // PointToScreen(Location) minus Location is the screen origin of the client area, so
            // subtracting it turns the click into client coordinates, which is what the Show(this,
            // p) calls need.
            Point p = Point.Subtract(new Point(m.LParam.ToInt32()), (Size)PointToScreen(Location) - (Size)(Location));

            //Clicked in the column
            if (p.Y <= GetHeaderHeight())
            {
                // Without a header menu, a header click shows nothing; the list menu is never used
                // as a fallback.
                if (_columnContextMenu != null)
                {
                    _columnContextMenu.Show(this, p);
                }
            }
            //Clicked in the list
            else
            {
                if (_listContextMenu != null)
                {
                    _listContextMenu.Show(this, p);
                }
            }
        }

        /// <summary>
        /// Asks the list view for its header window and returns that window's height. Example: top
        /// 100 and bottom 124 give 24. Returns 0 when there is no header handle or GetWindowRect
        /// fails.
        /// </summary>
        public int GetHeaderHeight()
        {
            IntPtr hWnd = SendMessage(new HandleRef(this, Handle), LVM_GETHEADER, 0, 0);
            RECT r;
            if (hWnd != IntPtr.Zero && GetWindowRect(new HandleRef(this, hWnd), out r) != 0)
            {
                return (r.Bottom - r.Top);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// An event raised when all items were deselected in the list.
        /// </summary>
        [Category("ListViewEx")]
        [Description("Event raised when all items got deselected")]
        public event ItemsDeselectedHandler AllItemsDeselected;
        public delegate void ItemsDeselectedHandler(object sender,System.EventArgs e);

        /// <summary>
        /// Raises AllItemsDeselected with the given sender and arguments if any handler is
        /// attached.
        /// </summary>
        protected virtual void OnAllItemsDeselected(object sender,System.EventArgs e)
        {
            Log.CI();
            if (AllItemsDeselected != null)
            {
                AllItemsDeselected(sender, e);
            }
        }
        /// <summary>
        /// An event raised when an item got (newly) selected.
        /// </summary>
        [Category("ListViewEx")]
        [Description("Event raised when a new item got selected.")]
        public event ItemSelectedHandler ItemSelectionCommited;
        public delegate void ItemSelectedHandler(object sender,System.EventArgs e);
        /// <summary>
        /// Raises ItemSelectionCommited on selection from either the per-item path or the
        /// virtual-range path.
        /// </summary>
        protected virtual void OnItemSelectionCommited(object sender,System.EventArgs e)
        {
            Log.CI();
            if (ItemSelectionCommited != null)
            {
                ItemSelectionCommited(sender, e);
            }
        }
        /// <summary>
        /// An event raised when the user releases a mouse button or a key.
        /// </summary>
        [Category("ListViewEx")]
        [Description("Event raised when a new item got selected by the user (mouse/key).")]
        public event UserMouseKeyUpHandler UserMouseKeyUp;
        public delegate void UserMouseKeyUpHandler(ListViewEx sender);
        /// <summary>
        /// Raised on every mouse-up and key-up, before the all-deselected check.
        /// </summary>
        protected virtual void OnUserMouseKeyUp()
        {
            Log.CI();
            if (UserMouseKeyUp != null)
            {
                UserMouseKeyUp(this);
            }
        }

        /// <summary>
        /// The header menu is kept only in _columnContextMenu and is shown by the WM_CONTEXTMENU
        /// handler when the click's y is within the header height.
        /// </summary>
        [Category("ListViewEx")]
        [Description("The context menu to show when the user clicks in the header columns")]
        [DefaultValue(null)]
        public ContextMenuStrip ColumnContextMenuStrip
        {
            get { return _columnContextMenu; }
            set
            {
                _columnContextMenu = value;
                OnContextMenuStripChanged(new System.EventArgs());
            }
        }

        /// <summary>
        /// The value goes into _listContextMenu rather than base storage, and the WM_CONTEXTMENU
        /// handler shows it for clicks below the header.
        /// </summary>
        [Category("ListViewEx")]
        [Description("The context menu to show when the user clicks in the list area of the control")]
        public override ContextMenuStrip ContextMenuStrip
        {
            get { return _listContextMenu; }
            set
            {
                _listContextMenu = value;
                OnContextMenuStripChanged(new System.EventArgs());
            }
        }

        private ContextMenuStrip _columnContextMenu;
        private ContextMenuStrip _listContextMenu;
        #endregion Contextmenu

        #region ItemSelection

        /// <summary>
        /// Setting true has no effect while MultiSelect is on; the stored value takes effect again
        /// once MultiSelect is turned off.
        /// </summary>
        [DefaultValue(false)]
        [Category("ListViewEx")]
        [Description("Auto-selects the hovered item while the mouse button is pressed (Mac OS style). Does not work with MultiSelect enabled.")]
        public bool AutoSelectOnMouseMove
        {
            get { return (!MultiSelect && _selectOnMouseOver); }
            set { _selectOnMouseOver = value; }
        }

        private bool _selectOnMouseOver;

        /// <summary>
        /// Written by the two selection-change overrides and read by OnMouseUp and OnKeyUp.
        /// </summary>
        private bool _enableAllItemsDeselectedEvent;
        private readonly List<ListViewItem> _cachedVirtualSelectedItems;

        /// <summary>
        /// Walks down from TopItem and stops at the first item whose bounds are not wholly inside
        /// the client area, so a partly shown item does not count. TopItem must be non-null.
        /// </summary>
        public ListViewItem GetLastVisibleItem()
        {
            ListViewItem item = TopItem;
            for (int k = TopItem.Index + 1; k <= Items.Count - 1; k++)
            {
                if (ClientRectangle.Contains(Items[k].Bounds))
                {
                    item = Items[k];
                }
                else
                {
                    break;
                }
            }
            return item;
        }

        /// <summary>
        /// With sorting or visible groups, the result is an estimate: client height divided by the
        /// first item's height. Example: 200 px and 17 px rows give 11. Otherwise it counts fully
        /// visible items from TopItem, and returns 0 if there is none.
        /// </summary>
        public int GetVisibleItemsCount()
        {

            if (Sorting != SortOrder.None || (ShowGroups && Groups.Count > 0))
            {
                // This method is based on simplification, so it doesn't work well with grouped list views.
                if (Items.Count == 0 || Items[0].Bounds.Height == 0)
                    return 0;
                return ClientRectangle.Height / Items[0].Bounds.Height;
            }

            if (TopItem == null)
                return 0;
            // Starts at 1 for TopItem itself.
            int count = 1;
            for (int k = TopItem.Index + 1; k <= Items.Count - 1; k++)
            {
                if (!(ClientRectangle.Contains(Items[k].Bounds)))
                {
                    break;
                }
                count += 1;
            }
            return count;
        }

        /// <summary>
        /// Each assignment raises its own selection-change events.
        /// </summary>
        public void SelectAll()
        {
            for (int i = 0; i < Items.Count; i++)
                Items[i].Selected = true;
        }

        public void SelectNone()
        {
            SelectedIndices.Clear();
        }

        /// <summary>
        /// Pairs an item index with one column's text, so the item can still be found after the
        /// list is sorted by text.
        /// </summary>
        private struct SelectBestMatching_Entry
        {
            public int Id;
            public string Text;

            public SelectBestMatching_Entry(int id, string text)
            {
                Id = id;
                Text = text;
            }
        }

        private int SelectBestMatching_Comparison(SelectBestMatching_Entry x, SelectBestMatching_Entry y)
        {
            return x.Text.CompareTo(y.Text);
        }

        /// <summary>
        /// Clears the selection, sorts the items by the text in the given column, and selects the
        /// first item whose text sorts at or after the search text. Example: apple, cherry, banana
        /// searched with "b" sorts to apple, banana, cherry and selects banana. A text beyond all
        /// entries leaves nothing selected. Every item needs a subitem at the given column.
        /// </summary>
        public void SelectBestMatching(int column, string text)
        {
            SelectedIndices.Clear();
            List<SelectBestMatching_Entry> list = new List<SelectBestMatching_Entry>();
            foreach (ListViewItem item in Items)
                list.Add(new SelectBestMatching_Entry(item.Index, item.SubItems[column].Text));
            // List.Sort is not stable, so among items with equal text, which one gets selected
            // does not follow the list order.
            list.Sort(SelectBestMatching_Comparison);
            foreach (SelectBestMatching_Entry entry in list)
            {
                if (text.CompareTo(entry.Text) <= 0)
                {
                    Items[entry.Id].Selected = true;
                    break;
                }
            }
        }

        public void SelectFirst()
        {
            SelectedIndices.Clear();
            if (Items.Count > 0)
                SelectedIndices.Add(0);
        }

        public void SelectLast()
        {
            SelectedIndices.Clear();
            if (Items.Count > 0)
                SelectedIndices.Add(Items.Count - 1);
        }

        /// <summary>
        /// Moves the selection by count from the first selected item and clamps the result to the
        /// valid range. With no selection, a positive count starts just before the first item and a
        /// negative one just after the last. Example: 10 items, none selected, count -1 gives 10 -
        /// 1 = 9. From index 8, count 3 gives 11, clamped to 9. Empty lists are left alone.
        /// </summary>
        public void SelectRelative(int count)
        {
            if (Items.Count == 0) { return; }
            int index = 0;
            if (SelectedItems.Count > 0)
                index = SelectedItems[0].Index;
            else
            {
                if (count > 0)
                    index = -1;
                else if (count == 0)
                    index = 0;
                else
                    index = Items.Count;
            }
            index += count;
            if (index < 0)
                index = 0;
            if (index > Items.Count - 1)
                index = Items.Count - 1;
            SelectedIndices.Clear();
            SelectedIndices.Add(index);
        }


        /// <summary>
        /// Clears the selection, then selects and scrolls to every item with a matching tag, so the
        /// last match ends up visible. Returns the number of matches; a null tag matches items
        /// whose Tag is null.
        /// </summary>
        public int SelectItemByTag(object tag)
        {
            int result;
            Debug.Indent();
            SelectedIndices.Clear();
            result = 0;
            for (int k = 0; k <= Items.Count - 1; k++)
            {
                // == on object compares references, so Equals is also needed for boxed values.
                // Example: two separately boxed 5s fail == but pass Equals.
                if (Items[k].Tag == tag || (Items[k].Tag != null && Items[k].Tag.Equals(tag)))
                {
                    Items[k].Selected = true;
                    Items[k].EnsureVisible();
                    result++;
                }
            }
            Debug.Unindent();
            return result;
        }

        /// <summary>
        /// Adds to the existing selection without clearing it or scrolling, and returns true
        /// whatever matches.
        /// </summary>
        public bool SelectItemsByTag(List<Object> tags)
        {
            foreach (object tag in tags)
            {
                for (int k = 0; k <= Items.Count - 1; k++)
                {
                    if (Items[k].Tag == tag || (Items[k].Tag != null && Items[k].Tag.Equals(tag)))
                    {
                        // Skipping items that are already selected avoids raising selection events
                        // for them again.
                        if (Items[k].Selected == false)
                            Items[k].Selected = true;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Uses string ==, which is an exact, case-sensitive comparison, and does not scroll
        /// matches into view.
        /// </summary>
        public int SelectItemByText(string text)
        {
            int result;
            Debug.Indent();
            SelectedIndices.Clear();
            result = 0;
            for (int k = 0; k <= Items.Count - 1; k++)
            {
                if (Items[k].Text == text)
                {
                    Items[k].Selected = true;
                    result++;
                }
            }
            Debug.Unindent();
            return result;
        }
        #endregion ItemSelection

        #region LabelEdit
        /// <summary>
        /// True from BeforeLabelEdit until AfterLabelEdit, so callers can tell whether a label
        /// editor is open.
        /// </summary>
        private bool _inLabelEdit;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool InLabelEdit
        {
            get { return _inLabelEdit; }
        }

        protected override void OnBeforeLabelEdit(LabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            _inLabelEdit = true;
        }

        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            _inLabelEdit = false;
        }
        #endregion LabelEdit

        #region EnableAutoFillColumn

        /// <summary>
        /// Gets or sets if in Details View the last column is being resized to fill the control width automatically.
        /// </summary>
        [Category("ListViewEx")]
        [Description("If in Details View the last column is being resized to fill the control width automatically.")]
        [DefaultValue(false)]
        public bool EnableAutoFillColumn
        {
            get { return _enableAutoFillColumn; }
            // Turning the option on refits at once; turning it off leaves the current column
            // widths unchanged.
            set
            {
                _enableAutoFillColumn = value;
                if (_enableAutoFillColumn)
                    _AutoFillColumn();
            }
        }

        private bool _enableAutoFillColumn;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ColumnHeader AutoFillColumn
        {
            get { return _autoFillColumn; }
            // A non-null column turns fitting on and fits that column. Null turns fitting off and
            // clears the choice, so AutoFillColumnIndex falls back to the last column.
            set 
            {
                if (value != null)
                {
                    _enableAutoFillColumn = true;
                    _autoFillColumn = value;
                    _AutoFillColumn();
                }
                else
                {
                    _enableAutoFillColumn = false;
                    _autoFillColumn = value;
                }
            }
        }
            [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AutoFillColumnIndex
        {
            // With no explicit column this returns Columns.Count - 1, which is -1 when there are
            // no columns; _AutoFillColumn returns before using it in that case.
            get
            {
                if (_autoFillColumn == null)
                    return Columns.Count - 1;
                else
                    return _autoFillColumn.Index;
            }
        }
        private ColumnHeader _autoFillColumn;

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            // Width outside the client area, such as borders. Example: Width 300 and
            // ClientSize.Width 296 give 4. It turns a proposed window width into a client width.
            _clientSizeDelta = (Width - ClientSize.Width);
        }

        private int _clientSizeDelta;

        /// <summary>
        /// Delegate used to queue a refit through BeginInvoke.
        /// </summary>
        private delegate void AutoFillColumnHandler(int width);
        /// <summary>
        /// Gives the fill column whatever the other columns leave of the width. Example: width 400
        /// with other columns of 100 and 150 sets the fill column to 150.
        /// </summary>
        private void _AutoFillColumn(int width)
        {
            if (DesignTime.InDesignTime)
                return;

            if (!_enableAutoFillColumn || Columns.Count == 0)
                return;

            for (int i = 0; i < Columns.Count; i++)
                if (i != AutoFillColumnIndex)
                    width -= Columns[i].Width;

            // _internal keeps the width events raised by this assignment from being cancelled or
            // triggering another refit.
            _internal = true;
            Columns[AutoFillColumnIndex].Width = width;
            _internal = false;
        }

        private void _AutoFillColumn()
        {
            _AutoFillColumn(ClientSize.Width);
        }

        /// <summary>
        /// Refits before the base layout, so the layout already sees the new column width.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            _AutoFillColumn();
            base.OnLayout(levent);
        }

        private bool _internal;
        /// <summary>
        /// The user cannot resize the fill column. Widening another column shrinks the fill column
        /// while dragging; because that column still has its old width, subtracting delta yields
        /// its new width. Example: client 400, column 100→130, delta 30, fill 370 − 100 = 270.
        /// </summary>
        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            base.OnColumnWidthChanging(e);
            if (!_enableAutoFillColumn || _internal)
                return;

            e.Cancel = (e.ColumnIndex == AutoFillColumnIndex);
            if (e.Cancel)
                return;
            int delta = e.NewWidth - Columns[e.ColumnIndex].Width;
            // When shrinking, the fill column is fitted with the old widths now, and a refit is
            // queued to run after the smaller width has been applied.
            if (delta < 0)
            {
                delta = 0;
                BeginInvoke(new AutoFillColumnHandler(_AutoFillColumn), new object[] { ClientSize.Width });
            }
            _AutoFillColumn(ClientSize.Width - delta);
        }

        /// <summary>
        /// Refits after width changes not made by this class, such as AutoResize or setting Width
        /// in code.
        /// </summary>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (_internal)
                return;
            _AutoFillColumn();
        }

        /// <summary>
        /// Refits after the user drags a column header to a new position.
        /// </summary>
        protected override void OnColumnReordered(ColumnReorderedEventArgs e)
        {
            _AutoFillColumn();
            base.OnColumnReordered(e);
        }
        #endregion EnableAutoFillColumn

        /// <summary>
        /// Reads the proposed window width from WINDOWPOS; values that are zero or below are
        /// skipped. Taking the smaller of the proposed client width and the current one means only
        /// a shrink is fitted here. Example: delta 4, cx 250 gives 246. Growth is picked up later
        /// by OnLayout.
        /// </summary>
        private void _WndProc_WM_WINDOWPOSCHANGING(ref Message m)
        {
            WinAPI.WINDOWPOS wp = WinAPI.WINDOWPOS.FromPtr(m.LParam);
            if (wp.cx > 0)
                _AutoFillColumn(Math.Min(wp.cx - _clientSizeDelta, ClientSize.Width));   // Call this before base.WndProc on shrink, else after
        }

        /// <summary>
        /// Both handlers only run side work, and base.WndProc still processes every message
        /// afterwards, WM_CONTEXTMENU included.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch ((WinAPI.Messages)m.Msg)
            {
                case (WinAPI.Messages)(WinAPI.Messages.WM_WINDOWPOSCHANGING):
                    _WndProc_WM_WINDOWPOSCHANGING(ref m);
                    break;

                case (WinAPI.Messages)WM_CONTEXTMENU:
                    _WndProc_WM_CONTEXTMENU(ref m);
                    break;
            }

            base.WndProc(ref m);

        }

        #region Rearrange
        
        private bool _enableRearrange;

        [Category("ListViewEx")]
        [DefaultValue(false)]
        public bool EnableRearrange
        {
            get { return _enableRearrange; }
            set
            {
                // Drag events reach the control only while AllowDrop is true, so reordering
                // switches it along.
                _enableRearrange = value;
                AllowDrop = value;
            }
        }

        private bool _rearrangeAllowGroupChange;

        [Category("ListViewEx")]
        [DefaultValue(false)]
        public bool RearrangeAllowGroupChange
        {
            get { return _rearrangeAllowGroupChange; }
            set { _rearrangeAllowGroupChange = value; }
        }

        /// <summary>
        /// Set when a drag starts. The index is the position within the item's group, or in the
        /// whole list if ungrouped; _PreviewCancel uses these to restore the item.
        /// </summary>
        private ListViewItem _dragItem;
        private int _dragItemOriginalIndex;
        private ListViewGroup _dragItemOriginalGroup;

        private void _PreviewStart(ListViewItem dragItem)
        {
            _dragItem = dragItem;
            _dragItemOriginalIndex = (_dragItem.Group == null ? _dragItem.Index : _dragItem.Group.Items.IndexOf(_dragItem));
            _dragItemOriginalGroup = _dragItem.Group;
        }

        /// <summary>
        /// Moves the dragged item into the hovered item's slot while the drag is still going on.
        /// Dragging down places it after the target and dragging up places it before. Example:
        /// index 1 over 4 removes it, the target shifts to 3, and insertion at 4 follows it.
        /// </summary>
        private void _Preview(ListViewItem dragOverItem)
        {
            if (dragOverItem == null)
                return;
            if (dragOverItem == _dragItem)
                return;

            BeginUpdate();
            if (!ShowGroups || dragOverItem.Group == null)
            {
                int newIndex = dragOverItem.Index;
                Items.Remove(_dragItem);
                Items.Insert(newIndex, _dragItem);
            }
            else
            {
                // The group is rebuilt by detaching all of its items and reattaching them in the
                // new order, because group membership is reassigned in list order. Example:
                // [A,B,C,D] with A over C becomes [B,C,A,D].
                ListViewGroup dragOverGroup = dragOverItem.Group;
                int newIndex = dragOverItem.Group.Items.IndexOf(dragOverItem);
                // Clearing the group first takes the item out of whatever group it was in, which
                // may differ when group changes are allowed.
                _dragItem.Group = null;
                List<ListViewItem> itemsToPreview = new List<ListViewItem>();
                foreach (ListViewItem i in dragOverItem.Group.Items)
                    itemsToPreview.Add(i);
                foreach (ListViewItem i in itemsToPreview)
                    i.Group = null;
                itemsToPreview.Insert(newIndex, _dragItem);
                foreach (ListViewItem i in itemsToPreview)
                    i.Group = dragOverGroup;
            }
            _dragItem.Focused = true;
            EndUpdate();
        }

        /// <summary>
        /// Puts the dragged item back at its recorded index and group, using the same two paths as
        /// _Preview.
        /// </summary>
        private void _PreviewCancel()
        {
            BeginUpdate();
            if (!ShowGroups || _dragItemOriginalGroup == null)
            {
                int newIndex = _dragItemOriginalIndex;
                _dragItem.Group = _dragItemOriginalGroup;
                Items.Remove(_dragItem);
                Items.Insert(newIndex, _dragItem);
            }
            else
            {
                ListViewGroup dragOverGroup = _dragItemOriginalGroup;
                int newIndex = _dragItemOriginalIndex;
                _dragItem.Group = null;
                List<ListViewItem> itemsToPreview = new List<ListViewItem>();
                foreach (ListViewItem i in _dragItemOriginalGroup.Items)
                    itemsToPreview.Add(i);
                foreach (ListViewItem i in itemsToPreview)
                    i.Group = null;
                itemsToPreview.Insert(newIndex, _dragItem);
                foreach (ListViewItem i in itemsToPreview)
                    i.Group = dragOverGroup;
            }
            _dragItem.Focused = true;
            EndUpdate();
        }
        #region Events

        /// <summary>
        /// Resets any old drag state. With reordering on, base is not called, so ItemDrag is not
        /// raised, and only left-button drags of ListViewItems start a move. DoDragDrop returns
        /// only when the drag ends.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (_lastMouseScreenPosition == MousePosition)
                return;
            _dragItem = null;
            if (!_enableRearrange)
                base.OnItemDrag(e);
            else
            {
                if (e.Item is ListViewItem == false)
                    return;
                if (e.Button != MouseButtons.Left)
                    return;
                _PreviewStart((ListViewItem)e.Item);
                // The private data format marks the drag as internal; the string payload is never
                // read.
                DoDragDrop(new DataObject(DragDropDataFormat, "internal"), DragDropEffects.Move);
            }
        }

        

        public const string DragDropDataFormat = "Jalsavik.ListViewRearrange.DragDropDataFormat";

        /// <summary>
        /// With reordering on, DragOver is not raised. Foreign data or a missing drag item leaves
        /// Effect untouched, and hovering over empty space leaves the last effect. ItemRearranging
        /// handlers can refuse a move through Cancel.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            if (!_enableRearrange)
            {
                base.OnDragOver(e);
                return;
            }
                
            object b = e.Data.GetData(DragDropDataFormat);
            if (b == null || _dragItem == null)
                return;

            Point cp = PointToClient(new Point(e.X, e.Y));
            ListViewItem dragOverItem = GetItemAt(cp.X, cp.Y);
            if (dragOverItem != null)
            {
                if (dragOverItem.Group == _dragItem.Group || ShowGroups == false || _rearrangeAllowGroupChange)
                {
                    ItemRearrangingEventArgs itemRearrangingEventArgs = new ItemRearrangingEventArgs(_dragItem,dragOverItem);
                    OnItemRearranging(itemRearrangingEventArgs);
                    if (!itemRearrangingEventArgs.Cancel)
                    {
                        e.Effect = DragDropEffects.Move;
                        _Preview(dragOverItem);
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                    e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Restores the original position when the cursor leaves the control during a reorder.
        /// </summary>
        protected override void OnDragLeave(System.EventArgs e)
        {
            if (!_enableRearrange)
                base.OnDragLeave(e);
            else
            {
                if (_dragItem != null)
                {
                    _PreviewCancel();
                }
            }
        }

        /// <summary>
        /// Keeps the final move and raises ItemRearranged. A drop on empty space or into a group
        /// that is not allowed puts the item back instead.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (!_enableRearrange)
                base.OnDragDrop(e);
            else
            {

                object b = e.Data.GetData(DragDropDataFormat);
                if (b == null)
                    return;

                Point cp = PointToClient(new Point(e.X, e.Y));
                ListViewItem dragOverItem = GetItemAt(cp.X, cp.Y);
                if (dragOverItem != null)
                {
                    if ((dragOverItem.Group == _dragItem.Group || !ShowGroups || _rearrangeAllowGroupChange))
                    {
                        e.Effect = DragDropEffects.Move;
                        _Preview(dragOverItem);
                        OnItemRearranged(dragOverItem);
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                        _PreviewCancel();
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    _PreviewCancel();
                }
            }
        }

        /// <summary>
        /// An EventHandler for the ItemRearranged event.
        /// </summary>
        public delegate void ItemRearrangedHandler(ListViewEx sender,ListViewItem item);

        /// <summary>
        /// Occurs when items are reordered in the ListView in response to a user operation.
        /// </summary>
        [Category("ListViewEx")]
        public event ItemRearrangedHandler ItemRearranged;

        /// <summary>
        /// The item passed is the drop target, not the dragged item.
        /// </summary>
        protected void OnItemRearranged(ListViewItem item)
        {
            if (ItemRearranged != null)
            {
                ItemRearranged(this, item);
            }
        }

        /// <summary>
        /// An EventHandler for the ItemRearranging event.
        /// </summary>
        public delegate void ItemRearrangingHandler(ListViewEx sender, ItemRearrangingEventArgs eventArgs);

        /// <summary>
        /// Occurs when items are reordered in the ListView in response to a user operation.
        /// </summary>
        [Category("ListViewEx")]
        public event ItemRearrangingHandler ItemRearranging;

        protected void OnItemRearranging(ItemRearrangingEventArgs eventArgs)
        {
            if (ItemRearranging != null)
            {
                ItemRearranging(this, eventArgs);
            }
        }
        #endregion Events

        #endregion Rearrange
    }
    /// <summary>
    /// Handlers set Cancel to refuse moving DraggingItem onto DragOverItem; both items are fixed
    /// when the args are created.
    /// </summary>
    public class ItemRearrangingEventArgs : CancelEventArgs
    {
        private ListViewItem _dragOverItem;
        public ListViewItem DragOverItem
        {
            get { return _dragOverItem; }
        }
        private ListViewItem _draggingItem;
        public ListViewItem DraggingItem
        {
            get { return _draggingItem; }
        }

        public ItemRearrangingEventArgs(ListViewItem draggingItem, ListViewItem dragOverItem)
        {
            _draggingItem = draggingItem;
            _dragOverItem = dragOverItem;
        }
    }
}
