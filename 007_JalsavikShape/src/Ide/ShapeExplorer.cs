using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// An explorer: a tree of <see cref="IExplorerTreeElement"/>s on the left, the entries of the selected
    /// element in a list on the right, a splitter between them and one drag/drop manager for both.
    /// </summary>
    internal class ShapeExplorer : UserControl
    {
        protected IContainer components;
        protected ControlSizeGrip uxSplitter;
        protected ExplorerDragDropManager _dragDropMgr;

        public delegate void SelectionChangedHandler(List<EntityBase> selectedEntities);

        /// <summary>The selected key of the tree, or the selected entries of the list, changed.</summary>
        public event SelectionChangedHandler SelectedEntityChanged;

        public ShapeExplorer()
        {
            components = new Container();
            uxSplitter = new ControlSizeGrip();
            uxSplitter.Name = "uxSplitter";
            uxSplitter.Dock = DockStyle.Left;
            uxSplitter.SizeType = ControlSizeGrip.SizeTypeEnum.Horizontal;
            Controls.Add(uxSplitter);
        }

        /// <summary>Joins the splitter to the two views.</summary>
        protected void Init(ExplorerTreeView tree, ExplorerListView list)
        {
            uxSplitter.ControlToSize = tree;
            uxSplitter.OtherControl = list;
        }

        protected void OnSelectedEntityChanged(List<EntityBase> selectedEntities)
        {
            if (SelectedEntityChanged != null)
                SelectedEntityChanged(selectedEntities);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
