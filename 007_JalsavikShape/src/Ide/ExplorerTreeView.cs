/*
 * Mirrors a tree of model elements in a Windows Forms tree and keeps it current. A derived class
 * calls Init once: Init subscribes to the root entity's HasChanged and builds the nodes. Every
 * later change reruns RefreshTree, which reconciles the existing nodes in place rather than
 * rebuilding them. Each node's Tag holds its element, and every lookup, selection, rename, drag
 * and edit-menu action goes back to the model through that Tag. Virtual hooks let the derived
 * class decide icons, texts, and which renames and cut/copy actions are allowed. Dragging, the
 * clipboard and pasting go to the drag/drop manager, and deleting goes to the section.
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
    /// The tree of an explorer: one node per <see cref="IExplorerTreeElement"/> below the root, kept in line
    /// with the model (nodes are updated, added and removed when the root or anything below it changes).
    /// Rename in place, drag/drop and cut/copy/paste go through the derived class and the drag/drop manager.
    /// </summary>
    internal class ExplorerTreeView : TreeViewEx, IEditMenuAble
    {
        public delegate void SelectedTreeElementChangedHandler(IExplorerTreeElement selectedTreeElement);

        /// <summary>The user (or the program) selected another tree element.</summary>
        public event SelectedTreeElementChangedHandler SelectedTreeElementChanged;

        /// <summary>
        /// The element shown as the single top node. Its HasChanged event drives every refresh and
        /// is unsubscribed in Dispose.
        /// </summary>
        protected IExplorerTreeElement _rootTreeElement;
        /// <summary>
        /// Receives the Delete edit-menu action; when null, Delete does nothing.
        /// </summary>
        protected EntitySectionBase _section;
        private bool _allowEdit;
        /// <summary>
        /// When set, only component entities that share one of its features get nodes (see
        /// PassesFeatureFilter).
        /// </summary>
        private ComponentEntity _featureFilter;
        /// <summary>
        /// Null turns off dropping and dragging, and leaves Cut, Copy and Paste out of the
        /// edit-menu mask.
        /// </summary>
        private ExplorerDragDropManager _ddMgr;
        /// <summary>
        /// True while RefreshTree syncs nodes, so OnAfterSelect does not report selection moves
        /// caused by the sync.
        /// </summary>
        private bool _refreshing;

        /// <summary>
        /// The fields must be set before RefreshTree, because the sync reads _rootTreeElement and
        /// _featureFilter and calls the virtual hooks. Selecting Nodes[0] at the end raises
        /// SelectedTreeElementChanged, because _refreshing is false again by then.
        /// </summary>
        protected void Init(IExplorerTreeElement root, ContextMenuStrip contextMenu, EntitySectionBase section, bool allowEdit, ComponentEntity featureFilter, ExplorerDragDropManager ddMgr)
        {
            _rootTreeElement = root;
            _section = section;
            _allowEdit = allowEdit;
            _featureFilter = featureFilter;
            _ddMgr = ddMgr;
            ContextMenuStrip = contextMenu;
            // Rename in place is possible only when editing is allowed; OnBeforeLabelEdit also
            // checks each entity.
            LabelEdit = allowEdit;
            HideSelection = false;
            AllowDrop = ddMgr != null;
            // The hook runs before the first sync, so the icon list is already in place when
            // _UpdateElement overrides set node images.
            ImageList = _GetStandardIcons();
            ((EntityBase)root).HasChanged += new EntityBase.HasChangedHandler(_root_HasChanged);
            RefreshTree();
            // After the sync, Nodes[0] is always the root's node, since the top level is synced
            // from a one-element list.
            Nodes[0].Expand();
            SelectedNode = Nodes[0];
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IExplorerTreeElement SelectedTreeElement
        {
            // Null only when no node is selected; otherwise the selected node's Tag, which the
            // sync always sets to its element.
            get { return SelectedNode == null ? null : (IExplorerTreeElement)SelectedNode.Tag; }
            set
            {
                // Searches the whole tree depth-first. An element with no node (filtered out, or
                // null) leaves the selection unchanged.
                TreeNode node = _FindNode(Nodes, value);
                if (node != null && node != SelectedNode)
                {
                    SelectedNode = node;
                    // Expands the ancestors and scrolls so the newly selected node is visible.
                    node.EnsureVisible();
                }
            }
        }

        #region What the explorer kind decides

        /// <summary>
        /// Null by default, meaning nodes have no icons.
        /// </summary>
        protected virtual ImageList _GetStandardIcons()
        {
            return null;
        }

        /// <summary>Sets text and images of the node of an element; false leaves the node as it was.</summary>
        protected virtual bool _UpdateElement(TreeNode node, IExplorerTreeElement element)
        {
            // The base version sets only the display name and always reports true.
            node.Text = ((EntityBase)element).DisplayName;
            return true;
        }

        /// <summary>
        /// The base version allows every entity. This hook also decides whether Rename and Delete
        /// appear in the edit menu.
        /// </summary>
        protected virtual bool _CheckAllowLabelEdit(EntityBase entity)
        {
            return true;
        }

        /// <summary>
        /// The base version accepts any non-empty label; an empty one makes OnAfterLabelEdit
        /// cancel, so the node keeps its old text.
        /// </summary>
        protected virtual bool _IsValidLabelEdit(EntityBase entity, string label)
        {
            return label.Length > 0;
        }

        /// <summary>Writes an accepted new name into the entity.</summary>
        protected virtual void _UpdateEntity(EntityBase entity, string label)
        {
        }

        /// <summary>
        /// The base version lets everything be cut or copied; CheckAllowCutCopy exposes it outside
        /// the class hierarchy.
        /// </summary>
        protected virtual bool _CheckAllowCutCopy(EntityBase entityToCutCopy)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Gives code outside the class hierarchy access to the protected cut/copy hook.
        /// </summary>
        internal bool CheckAllowCutCopy(EntityBase entity)
        {
            return _CheckAllowCutCopy(entity);
        }

        /// <summary>True when the entity is no component or shares a feature with the filter (no filter: all).</summary>
        internal static bool PassesFeatureFilter(EntityBase entity, ComponentEntity featureFilter)
        {
            ComponentEntity component = entity as ComponentEntity;
            if (featureFilter == null || component == null || featureFilter.Features.Value == null)
                return true;
            // Example: filter features {A, B} and component features {B, C}: B is found and true
            // is returned. Component features {C} or null: false.
            if (component.Features.Value != null)
                foreach (FeatureEntity feature in featureFilter.Features.Value)
                    if (component.Features.Value.Contains(feature))
                        return true;
            return false;
        }

        #region Nodes

        /// <summary>
        /// Any change below the root arrives here, so every model change triggers a full
        /// reconciliation.
        /// </summary>
        private void _root_HasChanged(EntityBase sender)
        {
            RefreshTree();
        }

        /// <summary>Brings the nodes in line with the model; a removed selected element gives the selection to its parent.</summary>
        public void RefreshTree()
        {
            // Remembered before syncing, because the selected element's node may be removed.
            IExplorerTreeElement selected = SelectedTreeElement;
            _refreshing = true;
            // BeginUpdate suppresses redrawing while nodes move; the finally block restores
            // drawing and clears the flag even if a hook throws.
            BeginUpdate();
            try
            {
                _SyncNodes(Nodes, new List<IExplorerTreeElement> { _rootTreeElement });
            }
            finally
            {
                EndUpdate();
                _refreshing = false;
            }
            if (selected == null)
                return;
            TreeNode node = null;
            // Walks up from the old selection through ParentEntity to the nearest entity that
            // still has a node; the result is null when nothing up the chain is shown. Example:
            // after a removed element's node is gone, its parent's node is found instead.
            for (EntityBase e = (EntityBase)selected; node == null && e != null; e = e.ParentEntity)
                node = e is IExplorerTreeElement ? _FindNode(Nodes, (IExplorerTreeElement)e) : null;
            // Setting SelectedNode raises AfterSelect, which is now reported. If the sync already
            // moved the selection to this same node, no AfterSelect follows, so the change is
            // reported explicitly when the node holds a different element than before.
            if (SelectedNode != node)
                SelectedNode = node;
            else if (node != null && node.Tag != selected)
                _OnSelectedTreeElementChanged((IExplorerTreeElement)node.Tag);
        }

        /// <summary>
        /// Reconciles one level. For each element in order, it finds the element's node at or after
        /// the current position and moves it there, or inserts a new node, then updates it and
        /// recurses into its children. Nodes left past the last element belong to elements that are
        /// gone and are removed. Reusing nodes keeps their expanded state. Example: nodes [A, B, C]
        /// and elements [C, A]: C moves to 0, A is found at 1, and B is removed.
        /// </summary>
        private void _SyncNodes(TreeNodeCollection nodes, IEnumerable<IExplorerTreeElement> elements)
        {
            int index = 0;
            foreach (IExplorerTreeElement element in elements)
            {
                TreeNode node = null;
                // Searching from index onward is enough, because every earlier position already
                // holds a matched element.
                for (int i = index; i < nodes.Count; i++)
                {
                    if (nodes[i].Tag == element)
                    {
                        node = nodes[i];
                        if (i != index)
                        {
                            nodes.RemoveAt(i);
                            nodes.Insert(index, node);
                        }
                        break;
                    }
                }
                if (node == null)
                {
                    // New nodes get their Tag here; the text and image come from _UpdateElement
                    // just below.
                    node = new TreeNode() { Tag = element };
                    nodes.Insert(index, node);
                }
                _UpdateElement(node, element);
                // Children are synced for every element, so each refresh walks the whole tree.
                _SyncNodes(node.Nodes, _SubTreeElements(element));
                index++;
            }
            while (nodes.Count > index)
                nodes.RemoveAt(index);
        }

        /// <summary>
        /// Lazily yields the element's sub-entities that are tree elements and pass the feature
        /// filter, in model order; this decides which children _SyncNodes keeps.
        /// </summary>
        private IEnumerable<IExplorerTreeElement> _SubTreeElements(IExplorerTreeElement element)
        {
            foreach (EntityBase entity in element.SubEntitiesAsBase)
                if (entity is IExplorerTreeElement && PassesFeatureFilter(entity, _featureFilter))
                    yield return (IExplorerTreeElement)entity;
        }

        /// <summary>
        /// Depth-first search by reference on Tag; returns the first match or null.
        /// </summary>
        private static TreeNode _FindNode(TreeNodeCollection nodes, IExplorerTreeElement element)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag == element)
                    return node;
                TreeNode found = _FindNode(node.Nodes, element);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // Reports only selections made outside a refresh; RefreshTree reports its own fallback
            // selection.
            if (!_refreshing && e.Node != null)
                _OnSelectedTreeElementChanged((IExplorerTreeElement)e.Node.Tag);
        }

        private void _OnSelectedTreeElementChanged(IExplorerTreeElement element)
        {
            if (SelectedTreeElementChanged != null)
                SelectedTreeElementChanged(element);
        }

        #endregion

        #region Rename

        /// <summary>
        /// Cancels before the edit box opens when editing is off or the derived class refuses this
        /// entity.
        /// </summary>
        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            if (!_allowEdit || !_CheckAllowLabelEdit((EntityBase)e.Node.Tag))
                e.CancelEdit = true;
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            // null: the edit was cancelled
            if (e.Label == null)
                return;
            EntityBase entity = (EntityBase)e.Node.Tag;
            // A rejected label cancels the edit, so the node keeps its old text; an accepted one
            // is written to the entity by _UpdateEntity.
            if (!_IsValidLabelEdit(entity, e.Label))
            {
                e.CancelEdit = true;
                return;
            }
            _UpdateEntity(entity, e.Label);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // F2 starts a rename in place only when label editing is on; OnBeforeLabelEdit may
            // still cancel it.
            if (e.KeyCode == Keys.F2 && SelectedNode != null && LabelEdit)
                SelectedNode.BeginEdit();
        }

        #endregion

        #region Drag and drop

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            // Only the dragged node's own entity is handed to the manager, as a one-item list.
            TreeNode node = e.Item as TreeNode;
            if (_ddMgr != null && node != null)
                _ddMgr.StartDrag(this, new List<EntityBase> { (EntityBase)node.Tag });
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            // Enter and over share one path, so the manager sees every position, starting with the
            // first.
            _DragOver(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            _DragOver(e);
        }

        private void _DragOver(DragEventArgs e)
        {
            // Drag coordinates are in screen space and must be converted to client coordinates
            // before hit-testing. With no node under the cursor, both the element and the node are
            // passed as null.
            TreeNode node = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
            if (_ddMgr != null)
                _ddMgr.DragOver(e, node == null ? null : (IExplorerTreeElement)node.Tag, node);
        }

        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);
            if (_ddMgr != null)
                _ddMgr.DragLeave();
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            TreeNode node = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
            // A drop outside any node is ignored.
            if (_ddMgr != null && node != null)
                _ddMgr.Drop(e, (IExplorerTreeElement)node.Tag);
        }

        #endregion

        #region IEditMenuAble

        /// <summary>
        /// The edit-menu selection: the selected node's entity, or an empty list when nothing is
        /// selected.
        /// </summary>
        private List<EntityBase> _SelectedEntities()
        {
            List<EntityBase> list = new List<EntityBase>();
            if (SelectedNode != null)
                list.Add((EntityBase)SelectedNode.Tag);
            return list;
        }

        /// <summary>
        /// Builds the flags the edit menu enables. Example: the manager allows cut/copy but has
        /// nothing to paste, editing is on, and the selection may be renamed; the mask is then Cut,
        /// Copy, Rename and Delete.
        /// </summary>
        public EditMenuType GetCurrentEditMenuTypeMask()
        {
            EditMenuType mask = EditMenuType.None;
            List<EntityBase> selection = _SelectedEntities();
            if (_ddMgr != null && _ddMgr.CanCutCopy(selection))
                mask |= EditMenuType.Cut | EditMenuType.Copy;
            if (_ddMgr != null && _ddMgr.CanPaste(SelectedTreeElement))
                mask |= EditMenuType.Paste;
            // Rename and Delete share one condition: editing is on, exactly one entity is
            // selected, and the rename hook agrees.
            if (_allowEdit && selection.Count == 1 && _CheckAllowLabelEdit(selection[0]))
                mask |= EditMenuType.Rename | EditMenuType.Delete;
            return mask;
        }

        /// <summary>
        /// Carries out an action the mask offered. Cut, Copy and Paste go to the drag/drop manager,
        /// and Rename opens the label editor on the selected node.
        /// </summary>
        public void DoEditMenuAction(EditMenuType type)
        {
            switch (type)
            {
                case EditMenuType.Cut: _ddMgr.Cut(_SelectedEntities()); break;
                case EditMenuType.Copy: _ddMgr.Copy(_SelectedEntities()); break;
                case EditMenuType.Paste: _ddMgr.Paste(SelectedTreeElement); break;
                case EditMenuType.Rename: if (SelectedNode != null) SelectedNode.BeginEdit(); break;
                // removing (with its checks) is the section's job
                case EditMenuType.Delete: if (_section != null) _section.DoEditMenuAction(type); break;
            }
        }

        public bool SearchSubcontrolsForActiveControl
        {
            get { return false; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing stops the root entity from holding a reference to the disposed tree
            // and from triggering refreshes on it.
            if (disposing && _rootTreeElement != null)
                ((EntityBase)_rootTreeElement).HasChanged -= new EntityBase.HasChangedHandler(_root_HasChanged);
            base.Dispose(disposing);
        }
    }
}
