using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Drag/drop and cut/copy/paste of one explorer's tree and list. Entities dragged inside the program
    /// travel under the internal format; anything else is external data, which the derived class checks
    /// and takes in. Ctrl while dropping copies, else the entities move.
    /// </summary>
    internal class ExplorerDragDropManager
    {
        private const int _ctrlKeyState = 8;
        /// <summary>The cut or copied entities per clipboard format (the program's own clipboard).</summary>
        private static readonly Dictionary<string, List<EntityBase>> _clipboard = new Dictionary<string, List<EntityBase>>();

        private readonly ExplorerTreeView _treeView;
        private readonly string _internalFormat;
        private readonly string _clipboardFormat;
        /// <summary>Opens the tree node the pointer rests on while dragging, so deeper keys can be reached.</summary>
        private readonly Timer _expandTimer;
        private TreeNode _expandNode;

        public ExplorerDragDropManager(ExplorerTreeView treeView, ExplorerListView listView, string internalDragDropFormat, string clipboardFormat, IContainer components)
        {
            _treeView = treeView;
            _internalFormat = internalDragDropFormat;
            _clipboardFormat = clipboardFormat;
            _expandTimer = new Timer(components) { Interval = 800 };
            _expandTimer.Tick += new System.EventHandler(_expandTimer_Tick);
        }

        #region Drag and drop

        /// <summary>Starts dragging the given entities from a view.</summary>
        public void StartDrag(Control source, List<EntityBase> entities)
        {
            if (entities.Count == 0)
                return;
            foreach (EntityBase entity in entities)
                if (!_treeView.CheckAllowCutCopy(entity))
                    return;
            source.DoDragDrop(new DataObject(_internalFormat, entities), DragDropEffects.Move | DragDropEffects.Copy);
        }

        /// <summary>Sets the effect of dragging over a destination (null: nothing to drop on).</summary>
        public void DragOver(DragEventArgs e, IExplorerTreeElement destination, TreeNode hoveredNode)
        {
            e.Effect = _GetEffect(e.Data, destination, (e.KeyState & _ctrlKeyState) != 0);
            if (hoveredNode != _expandNode)
            {
                _expandNode = hoveredNode;
                _expandTimer.Stop();
                if (hoveredNode != null && !hoveredNode.IsExpanded && hoveredNode.Nodes.Count > 0)
                    _expandTimer.Start();
            }
        }

        public void DragLeave()
        {
            _expandTimer.Stop();
            _expandNode = null;
        }

        /// <summary>Drops onto the destination: moves/copies own entities or takes in external data.</summary>
        public void Drop(DragEventArgs e, IExplorerTreeElement destination)
        {
            DragLeave();
            DragDropEffects effect = _GetEffect(e.Data, destination, (e.KeyState & _ctrlKeyState) != 0);
            if (effect == DragDropEffects.None)
                return;
            if (e.Data.GetDataPresent(_internalFormat))
                _MoveEntities((List<EntityBase>)e.Data.GetData(_internalFormat), destination, effect == DragDropEffects.Copy);
            else
                _ProcessExternalData(e.Data, destination);
        }

        private DragDropEffects _GetEffect(IDataObject data, IExplorerTreeElement destination, bool copy)
        {
            if (destination == null)
                return DragDropEffects.None;
            if (data.GetDataPresent(_internalFormat))
                return _CheckAllowedDropOperation((List<EntityBase>)data.GetData(_internalFormat), destination, copy);
            return _CheckExternalDragDrop(data, destination);
        }

        private void _expandTimer_Tick(object sender, System.EventArgs e)
        {
            _expandTimer.Stop();
            if (_expandNode != null)
                _expandNode.Expand();
        }

        #endregion

        #region Cut, copy, paste

        public bool CanCutCopy(List<EntityBase> entities)
        {
            if (entities.Count == 0)
                return false;
            foreach (EntityBase entity in entities)
                if (!_treeView.CheckAllowCutCopy(entity))
                    return false;
            return true;
        }

        public void Copy(List<EntityBase> entities)
        {
            if (CanCutCopy(entities))
                _clipboard[_clipboardFormat] = new List<EntityBase>(entities);
        }

        /// <summary>Keeps the entities for a paste and takes them out of the project.</summary>
        public void Cut(List<EntityBase> entities)
        {
            if (!CanCutCopy(entities))
                return;
            _clipboard[_clipboardFormat] = new List<EntityBase>(entities);
            _RemoveEntitiesForCut(entities);
        }

        public bool CanPaste(IExplorerTreeElement destination)
        {
            if (destination == null)
                return false;
            List<EntityBase> entities;
            if (_clipboard.TryGetValue(_clipboardFormat, out entities))
                return _CheckAllowedDropOperation(entities, destination, true) != DragDropEffects.None;
            return _HasExternalDataInClipboard(Clipboard.GetDataObject());
        }

        /// <summary>Adds copies of the cut/copied entities to the destination (they can be pasted again).</summary>
        public void Paste(IExplorerTreeElement destination)
        {
            if (!CanPaste(destination))
                return;
            List<EntityBase> entities;
            if (_clipboard.TryGetValue(_clipboardFormat, out entities))
                _MoveEntities(entities, destination, true);
            else
                _ProcessExternalData(Clipboard.GetDataObject(), destination);
        }

        #endregion

        #region What the explorer kind decides

        /// <summary>Removes cut entities from the project.</summary>
        protected virtual void _RemoveEntitiesForCut(List<EntityBase> entitiesToCut)
        {
        }

        /// <summary>Moves (or copies) own entities to the destination.</summary>
        protected virtual void _MoveEntities(List<EntityBase> sourceEntities, IExplorerTreeElement destination, bool copy)
        {
        }

        /// <summary>What dropping external data on the destination would do; None refuses it.</summary>
        protected virtual DragDropEffects _CheckExternalDragDrop(IDataObject data, IExplorerTreeElement possibleDestination)
        {
            return DragDropEffects.None;
        }

        /// <summary>What dropping own entities on the destination would do; None refuses it.</summary>
        protected virtual DragDropEffects _CheckAllowedDropOperation(List<EntityBase> sourceEntities, IExplorerTreeElement possibleDestination, bool copy)
        {
            return DragDropEffects.None;
        }

        /// <summary>Takes in dropped or pasted external data.</summary>
        protected virtual void _ProcessExternalData(IDataObject data, IExplorerTreeElement destination)
        {
        }

        protected virtual bool _HasExternalDataInClipboard(IDataObject data)
        {
            return false;
        }

        #endregion
    }
}
