/*
 * A details-view list bound to an explorer tree. Init stores the options, hooks the start
 * element's HasChanged and sets CurrentTreeElement, whose setter fills the list. Each fill
 * rebuilds every item from the current element's sub-entities, filtered by the tree-element and
 * feature rules. Columns and icons come from virtual hooks that derived explorers override.
 * Selection changes are reported through SelectedEntityChanged, silenced during fills by _filling,
 * and renames run through the validation and update hooks. Drag-drop and cut, copy and paste go to
 * the ExplorerDragDropManager, while delete goes to the section.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// The list of an explorer: the entries of the current tree element (its sub-entities that are no tree
    /// elements; the tree elements too when asked for), one column per column of the column manager. It is
    /// filled again when the model below the start element changes.
    /// </summary>
    internal class ExplorerListView : ListViewEx, IEditMenuAble
    {
        public delegate void CurrentTreeElementChangedHandler(IExplorerTreeElement currentTreeElement);
        public delegate void SelectionChangedHandler(List<EntityBase> selectedEntities);

        /// <summary>The list opened another tree element (double-click on one listed).</summary>
        public event CurrentTreeElementChangedHandler CurrentTreeElementChanged;
        /// <summary>The selected entries changed (by the user, or because selected entities left the model).</summary>
        public event SelectionChangedHandler SelectedEntityChanged;

        /// <summary>
        /// Kept so Dispose can remove the HasChanged handler that Init added to it.
        /// </summary>
        private IExplorerTreeElement _startElement;
        private IExplorerTreeElement _currentTreeElement;
        protected EntitySectionBase _section;
        private bool _allowEdit;
        private bool _showTreeElements;
        private ComponentEntity _featureFilter;
        private ExplorerDragDropManager _ddMgr;
        /// <summary>
        /// True while Items is rebuilt, so the selection events raised by Clear and by
        /// item.Selected do not each raise SelectedEntityChanged.
        /// </summary>
        private bool _filling;
        /// <summary>
        /// True while _UpdateEntity runs, so a change caused by the rename does not reload the list
        /// under the open edit.
        /// </summary>
        private bool _inLabelUpdate;

        /// <summary>
        /// Every option is stored before CurrentTreeElement is set, because that setter fills the
        /// list at once using them. The start element must also be an EntityBase, for the cast
        /// below.
        /// </summary>
        protected void Init(IExplorerTreeElement start, ListViewColumnManager columnManager, ContextMenuStrip contextMenu, EntitySectionBase section, bool allowEdit,
            bool showTreeElements, bool multiSelect, ComponentEntity featureFilter, ExplorerDragDropManager ddMgr)
        {
            _startElement = start;
            _section = section;
            _allowEdit = allowEdit;
            _showTreeElements = showTreeElements;
            _featureFilter = featureFilter;
            _ddMgr = ddMgr;
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            LabelEdit = allowEdit;
            MultiSelect = multiSelect;
            AllowDrop = ddMgr != null;
            ContextMenuStrip = contextMenu;
            // 32-bit colour depth keeps the icons' alpha channel.
            SmallImageList = new ImageList() { ColorDepth = ColorDepth.Depth32Bit };
            _GetStandardIcons(SmallImageList);
            ((EntityBase)start).HasChanged += new EntityBase.HasChangedHandler(_start_HasChanged);
            CurrentTreeElement = start;
        }

        [Browsable(false)]
        public ImageList Icons
        {
            get { return SmallImageList; }
        }

        /// <summary>The entry under the pointer while dragging over the list.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListViewItem HoveredItem { get; set; }

        /// <summary>The tree element whose entries are listed.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IExplorerTreeElement CurrentTreeElement
        {
            get { return _currentTreeElement; }
            set
            {
                _currentTreeElement = value;
                // Always reloads without keeping the selection, even when the same element is set
                // again.
                _LoadItems(false);
            }
        }

        [Browsable(false)]
        public List<EntityBase> CurrentSelection
        {
            get
            {
                // A new list on every call, in display order; each Tag is the entity _CreateItem
                // stored.
                List<EntityBase> list = new List<EntityBase>();
                foreach (ListViewItem item in SelectedItems)
                    list.Add((EntityBase)item.Tag);
                return list;
            }
        }

        #region What the explorer kind decides

        /// <summary>
        /// The defaults below give no icons, empty column texts, every entity editable, any
        /// non-empty name valid, and a rename that changes nothing.
        /// </summary>
        protected virtual void _GetStandardIcons(ImageList icons)
        {
        }

        protected virtual int _UpdateElement_GetImageIndex(EntityBase entity)
        {
            // -1 means the item shows no image.
            return -1;
        }

        /// <summary>Fills the texts of the columns the dictionary holds (keyed by column name).</summary>
        protected virtual void _UpdateElement_GetColumnText(Dictionary<string, string> columns, EntityBase entity)
        {
        }

        protected virtual bool _CheckAllowEdit(EntityBase entity)
        {
            return true;
        }

        protected virtual bool _IsValidLabelEdit(EntityBase entity, string label)
        {
            return label.Length > 0;
        }

        protected virtual void _UpdateEntity(EntityBase entity, string label)
        {
        }

        #endregion

        #region Items

        private void _start_HasChanged(EntityBase sender)
        {
            // A model change keeps the selected entities that are still listed.
            if (!_inLabelUpdate)
                _LoadItems(true);
        }

        /// <summary>Fills the list, keeping the selected entities that are still listed.</summary>
        private void _LoadItems(bool keepSelection)
        {
            // Example: with A and B selected, a change removes B. Then nowSelected is {A}, the
            // counts 1 and 2 differ, and SelectedEntityChanged reports {A}. When every selected
            // entity is still listed, no event is raised.
            List<EntityBase> selected = keepSelection ? CurrentSelection : new List<EntityBase>();
            List<EntityBase> nowSelected = new List<EntityBase>();
            _filling = true;
            // EndUpdate and the reset of _filling sit in finally, so a throwing hook cannot leave
            // the list frozen or its events silenced.
            BeginUpdate();
            try
            {
                Items.Clear();
                if (_currentTreeElement != null)
                {
                    foreach (EntityBase entity in _currentTreeElement.SubEntitiesAsBase)
                    {
                        // Skips tree elements unless they are to be shown, and any entity the
                        // feature filter rejects.
                        if ((entity is IExplorerTreeElement && !_showTreeElements) || !ExplorerTreeView.PassesFeatureFilter(entity, _featureFilter))
                            continue;
                        ListViewItem item = Items.Add(_CreateItem(entity));
                        if (selected.Contains(entity))
                        {
                            item.Selected = true;
                            nowSelected.Add(entity);
                        }
                    }
                }
            }
            finally
            {
                EndUpdate();
                _filling = false;
            }
            if (nowSelected.Count != selected.Count)
                _OnSelectedEntityChanged();
        }

        private ListViewItem _CreateItem(EntityBase entity)
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();
            // Every column starts as "", so texts the hook leaves out stay empty and the lookups
            // below always find their key. Keys are header Names, so two columns with the same
            // Name get the same text.
            foreach (ColumnHeader header in Columns)
                columns[header.Name] = "";
            _UpdateElement_GetColumnText(columns, entity);
            ListViewItem item = new ListViewItem() { Tag = entity, ImageIndex = _UpdateElement_GetImageIndex(entity) };
            // Column 0 becomes the item's own text and the others become sub-items in column
            // order.
            for (int i = 0; i < Columns.Count; i++)
            {
                if (i == 0)
                    item.Text = columns[Columns[0].Name];
                else
                    item.SubItems.Add(columns[Columns[i].Name]);
            }
            return item;
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Only user changes are reported here; _LoadItems reports its own changes once the
            // fill is done.
            if (!_filling)
                _OnSelectedEntityChanged();
        }

        private void _OnSelectedEntityChanged()
        {
            if (SelectedEntityChanged != null)
                SelectedEntityChanged(CurrentSelection);
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            // Only a single selected tree element is opened; the event fires after the list
            // already shows its entries.
            if (SelectedItems.Count == 1 && SelectedItems[0].Tag is IExplorerTreeElement)
            {
                CurrentTreeElement = (IExplorerTreeElement)SelectedItems[0].Tag;
                if (CurrentTreeElementChanged != null)
                    CurrentTreeElementChanged(_currentTreeElement);
            }
        }

        #endregion

        #region Rename

        protected override void OnBeforeLabelEdit(LabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            // Cancelled when the list is read-only or the hook refuses this entity.
            if (!_allowEdit || !_CheckAllowEdit((EntityBase)Items[e.Item].Tag))
                e.CancelEdit = true;
        }

        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            // A null label means the user cancelled the edit or left the text unchanged.
            if (e.Label == null)
                return;
            EntityBase entity = (EntityBase)Items[e.Item].Tag;
            if (!_IsValidLabelEdit(entity, e.Label))
            {
                // Cancelling puts the old text back on the item.
                e.CancelEdit = true;
                return;
            }
            // the list is not refilled while the edited item still shows the edit
            _inLabelUpdate = true;
            try
            {
                _UpdateEntity(entity, e.Label);
            }
            finally
            {
                // Reset in finally so a throwing update does not turn off reloading for good.
                _inLabelUpdate = false;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // F2 only opens the edit; OnBeforeLabelEdit still checks _CheckAllowEdit for the item.
            if (e.KeyCode == Keys.F2 && LabelEdit && SelectedItems.Count == 1)
                SelectedItems[0].BeginEdit();
        }

        #endregion

        #region Drag and drop

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            // The manager gets the whole selection, not only the dragged item.
            if (_ddMgr != null)
                _ddMgr.StartDrag(this, CurrentSelection);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            // Enter and over share the same handling, so the drop effect is set from the first
            // moment of the drag.
            _DragOver(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            _DragOver(e);
        }

        private void _DragOver(DragEventArgs e)
        {
            if (_ddMgr != null)
                _ddMgr.DragOver(e, _GetDropDestination(e), null);
        }

        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);
            // Cleared so no item stays marked as hovered after the drag leaves.
            HoveredItem = null;
            if (_ddMgr != null)
                _ddMgr.DragLeave();
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (_ddMgr != null)
                _ddMgr.Drop(e, _GetDropDestination(e));
            HoveredItem = null;
        }

        /// <summary>A listed tree element under the pointer, else the current tree element.</summary>
        private IExplorerTreeElement _GetDropDestination(DragEventArgs e)
        {
            // The event gives screen coordinates, which are converted to client coordinates. Over
            // empty space GetItemAt returns null, and the drop goes to the current element.
            HoveredItem = GetItemAt(PointToClient(new Point(e.X, e.Y)).X, PointToClient(new Point(e.X, e.Y)).Y);
            if (HoveredItem != null && HoveredItem.Tag is IExplorerTreeElement)
                return (IExplorerTreeElement)HoveredItem.Tag;
            return _currentTreeElement;
        }

        #endregion

        #region IEditMenuAble

        public EditMenuType GetCurrentEditMenuTypeMask()
        {
            // Select all is always offered. Example: an editable list with two entries selected
            // offers Delete but not Rename.
            EditMenuType mask = EditMenuType.SelectAll;
            List<EntityBase> selection = CurrentSelection;
            if (_ddMgr != null && _ddMgr.CanCutCopy(selection))
                mask |= EditMenuType.Cut | EditMenuType.Copy;
            if (_ddMgr != null && _ddMgr.CanPaste(_currentTreeElement))
                mask |= EditMenuType.Paste;
            if (_allowEdit && selection.Count == 1 && _CheckAllowEdit(selection[0]))
                mask |= EditMenuType.Rename;
            if (_allowEdit && selection.Count > 0)
                mask |= EditMenuType.Delete;
            return mask;
        }

        public void DoEditMenuAction(EditMenuType type)
        {
            // Types are not checked against the mask again here, and Cut, Copy and Paste call
            // _ddMgr directly, so callers use only the types the mask offered.
            switch (type)
            {
                case EditMenuType.Cut: _ddMgr.Cut(CurrentSelection); break;
                case EditMenuType.Copy: _ddMgr.Copy(CurrentSelection); break;
                case EditMenuType.Paste: _ddMgr.Paste(_currentTreeElement); break;
                case EditMenuType.Rename: if (SelectedItems.Count == 1) SelectedItems[0].BeginEdit(); break;
                case EditMenuType.SelectAll: SelectAll(); break;
                // removing (with its checks) is the section's job
                case EditMenuType.Delete: if (_section != null) _section.DoEditMenuAction(type); break;
            }
        }

        public bool SearchSubcontrolsForActiveControl
        {
            // The list itself is the edit target, not any of its child controls.
            get { return false; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler Init added and the start element no longer reloads a disposed list.
            if (disposing && _startElement != null)
                ((EntityBase)_startElement).HasChanged -= new EntityBase.HasChangedHandler(_start_HasChanged);
            base.Dispose(disposing);
        }
    }
}
