/*
 * Adds drag-and-drop rearranging of nodes to a tree view, active only when EnableRearrange is
 * true; otherwise every drag override defers to the base class. OnItemDrag raises RADragStart, and
 * a drag begins only if a handler sets StartDrag. The drag's state is then kept in
 * _nodeDragDropData and tagged with DragDropDataFormat. During the drag, OnDragOver hit-tests the
 * node under the cursor, lets RADragOver handlers choose the effect, draws a drop indicator and
 * expands a collapsed node after the cursor rests on it. OnDragDrop erases the indicator and
 * raises RADrop with the target node and position; the code here does not move any node itself.
 * Painted indicator regions are collected in _pollutedArea so they can be invalidated before the
 * next indicator is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
    public class TreeViewRearrange : TreeViewEx
    {
        public TreeNode FindNodeByTag(object tag)
        {
            return _FindNodeByTag(Nodes, tag);
        }

        /// <summary>
        /// Depth-first, pre-order search that returns the first match. Tag is compared with object
        /// ==, which is reference equality, so a boxed value type matches only the very same boxed
        /// instance.
        /// </summary>
        private TreeNode _FindNodeByTag(TreeNodeCollection startNodes, object tag)
        {
            foreach(TreeNode node in startNodes)
            {
                if (node.Tag == tag)
                    return node;
                TreeNode child = _FindNodeByTag(node.Nodes, tag);
                if (child != null)
                    return child;
            }
            return null;
        }

        #region Rectangle _pollutedArea
        /// <summary>
        /// Area of control which should be
        /// redrawn after operation.
        /// </summary>
        /// <remarks>
        /// This is helpful for drawing operation.
        /// </remarks>
        private Rectangle? _pollutedArea = null;
        #endregion

        #region Constructors
        public TreeViewRearrange()
        {
            DoubleBuffered = true;
            _nodeDragDropData = null;
        }
        #endregion

        public const string DragDropDataFormat = "Jalsavik.TreeViewRearrange.DragDropDataFormat";

        #region private class NodeDragDropData
        /// <summary>
        /// Per-drag state created in OnItemDrag. Action carries the effect most recently chosen in
        /// RADragOver forward to the next DragOver and to the drop.
        /// </summary>
        private class NodeDragDropData
        {
            public NodeDragDropData(TreeNode dragNode, MouseButtons mouseButtons, object customData)
            {
                _dragNode = dragNode;
                _mouseButtons = mouseButtons;
                _customData = customData;
                _action = DragDropEffects.None;
            }
            public TreeNode DragNode { get { return _dragNode; } }
            public MouseButtons MouseButtons { get { return _mouseButtons; } }
            public DragDropEffects Action { get { return _action; } set { _action = value; } }
            public object CustomData { get { return _customData; } set { _customData = value; } }
            #region private fields
            private TreeNode _dragNode;
            private MouseButtons _mouseButtons;
            private DragDropEffects _action;
            private object _customData;
            #endregion
        }
        #endregion
        #region nodeDragDropData
        private NodeDragDropData _nodeDragDropData;
        #endregion

        /// <summary>
        /// Splits the row into bands. Example: Top 100, Height 16 gives aboveLimit 104, belowLimit
        /// 112 and middle 108. For a leaf or collapsed node, Y ≤ 104 is Above, Y ≥ 112 is Below and
        /// anything between is Inside. An expanded node with children has no Inside band; it splits
        /// at 108. A point over no node yields Nowhere with a null node.
        /// </summary>
        private void _GetNodeAt(Point location, out TreeNode node, out NodeHitPosition nodeHitPosition)
        {
            nodeHitPosition = NodeHitPosition.Nowhere;
            node = GetNodeAt(location);
            if (node == null) return;
            int aboveLimit = node.Bounds.Top + node.Bounds.Height / 4;
            int belowLimit = node.Bounds.Bottom - node.Bounds.Height / 4;
            int middle = node.Bounds.Bottom - node.Bounds.Height / 2;
            // Inside is offered only here, which means an expanded parent cannot be a drop target
            // in the Inside position.
            if (node.Nodes.Count == 0 || !node.IsExpanded)
            {
                if (location.Y <= aboveLimit)
                    nodeHitPosition = NodeHitPosition.Above;
                else if (location.Y >= belowLimit)
                    nodeHitPosition = NodeHitPosition.Below;
                else
                    nodeHitPosition = NodeHitPosition.Inside;
                return;
            }
            if (location.Y <= middle)
                nodeHitPosition = NodeHitPosition.Above;
            else
                nodeHitPosition = NodeHitPosition.Below;
        }

        #region event RADragStart
        #region class RADragStartEventArgs
        /// <summary>
        /// Handlers must set StartDrag to true for the drag to begin. Setting
        /// DragDropAllowedEffects to None also cancels it; the default is All. CustomData is copied
        /// into the drag state and passed on to later events.
        /// </summary>
        public class RADragStartEventArgs : EventArgs
        {
            public RADragStartEventArgs(TreeNode dragNode, MouseButtons mouseButtons)
            {
                _dragNode = dragNode;
                _mouseButtons = mouseButtons;
                _startDrag = false;
                _dragDropAllowedEffects = DragDropEffects.All;
                _customData = null;
            }
            public TreeNode DragNode { get { return _dragNode; } }
            public MouseButtons MouseButtons { get { return _mouseButtons; } }
            public bool StartDrag { get { return _startDrag; } set { _startDrag = value; } }
            public DragDropEffects DragDropAllowedEffects { get { return _dragDropAllowedEffects; } set { _dragDropAllowedEffects = value; } }
            public object CustomData { get { return _customData; } set { _customData = value; } }
            #region private fields
            private TreeNode _dragNode;
            private MouseButtons _mouseButtons;
            private bool _startDrag;
            private DragDropEffects _dragDropAllowedEffects;
            private object _customData;
            #endregion
        }
        #endregion

        [Category("TreeViewRearrange"), Description("User wants to start dragging")]
        [Browsable(true)]
        public event RADragStartEventHandler RADragStart;
        public delegate void RADragStartEventHandler(object sender, RADragStartEventArgs e);
        public virtual void OnRADragStart(RADragStartEventArgs e)
        {
            if (RADragStart != null)
                RADragStart(this, e);
        }
        #endregion
        /// <summary>
        /// The cursor must rest this long over a collapsed parent before OnDragOver expands it.
        /// </summary>
        private const int AUTOEXPAND_DELAY_MS = 1200;
        private int _autoexpandLastMovement;
        private int _autoexpandLastX;
        private int _autoexpandLastY;
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (!_enableRearrange)
            {
                base.OnItemDrag(e);
                return;
            }
            if (!(e.Item is TreeNode)) return;
            TreeNode dragNode = (TreeNode)e.Item;
            RADragStartEventArgs ea = new RADragStartEventArgs(dragNode, e.Button);
            OnRADragStart(ea);
            // Without a handler that opts in, the drag is silently dropped.
            if (ea.StartDrag == false) return;
            if (ea.DragDropAllowedEffects == DragDropEffects.None) return;
            // The dragged node is selected before the drag starts. DoDragDrop blocks until the
            // drag ends.
            dragNode.TreeView.SelectedNode = dragNode;
            _nodeDragDropData = new NodeDragDropData(ea.DragNode, ea.MouseButtons, ea.CustomData);
            _ResetAutoexpand();
            // The payload string is only a marker; OnDragOver and OnDragDrop check that data under
            // DragDropDataFormat is present, and take the real details from _nodeDragDropData.
            DoDragDrop(new DataObject(DragDropDataFormat, "internal"), ea.DragDropAllowedEffects);
        }

        #region enum NodeHitPosition
        public enum NodeHitPosition
        {
            Nowhere,
            Above,
            Inside,
            Below
        }
        #endregion

        #region event RADragOver
        #region public class RADragOverEventArgs
        /// <summary>
        /// Action is the only writable outcome apart from CustomData. It starts as the handler's
        /// previous choice (None on the first call) and becomes the effect shown to the user.
        /// MousePoint is in screen coordinates, as received from the drag event.
        /// </summary>
        public class RADragOverEventArgs : EventArgs
        {
            public RADragOverEventArgs
                (
                    TreeNode dragNode,
                    MouseButtons mouseButtons,
                    TreeNode dropNode,
                    NodeHitPosition dropNodeInsertionPosition,
                    Point mousePoint,
                    int keyState,
                    DragDropEffects action,
                    object customData
                )
            {
                _dragNode = dragNode;
                _mouseButtons = mouseButtons;
                _dropNode = dropNode;
                _dropNodeInsertionPosition = dropNodeInsertionPosition;
                _mousePoint = mousePoint;
                _keyState = keyState;
                _action = action;
                _customData = customData;
            }
            public TreeNode DragNode { get { return _dragNode; } }
            public MouseButtons MouseButtons { get { return _mouseButtons; } }
            public TreeNode DropNode { get { return _dropNode; } }
            public NodeHitPosition DropNodeInsertionPosition { get { return _dropNodeInsertionPosition; } }
            public Point MousePoint { get { return _mousePoint; } }
            public int KeyState { get { return _keyState; } }
            public DragDropEffects Action { get { return _action; } set { _action = value; } }
            public object CustomData { get { return _customData; } set { _customData = value; } }
            #region private variables
            private TreeNode _dragNode;
            private MouseButtons _mouseButtons;
            private TreeNode _dropNode;
            private NodeHitPosition _dropNodeInsertionPosition;
            private Point _mousePoint;
            private int _keyState;
            private DragDropEffects _action;
            private object _customData;
            #endregion
        }
        #endregion

        [Browsable(true)]
        [Category("TreeViewRearrange")]
        [Description("User dropps node")]
        public event RADragOverEventHandler RADragOver;
        public delegate void RADragOverEventHandler(object sender, RADragOverEventArgs e);
        public virtual void OnRADragOver(RADragOverEventArgs e)
        {
            if (RADragOver != null)
                RADragOver(this, e);
        }
        #endregion
        protected override void OnDragOver(DragEventArgs e)
        {
            if (!_enableRearrange)
            {
                base.OnDragOver(e);
                return;
            }
            // Once rearranging is enabled, any drag over the control that did not start in
            // OnItemDrag throws here, including data dragged in from elsewhere.
            if (_nodeDragDropData == null)
                    throw new ProgrammingException("_nodeDragDropData is null");
            if (e.Data.GetData(DragDropDataFormat) == null)
                throw new ProgrammingException("not an internal move (DragDropDataFormat)");

            NodeHitPosition hitPosition;
            TreeNode node;
            _GetNodeAt(PointToClient(new Point(e.X, e.Y)), out node, out hitPosition);

            RADragOverEventArgs ea = new RADragOverEventArgs(_nodeDragDropData.DragNode, _nodeDragDropData.MouseButtons, node, hitPosition, new Point(e.X, e.Y), e.KeyState, _nodeDragDropData.Action, _nodeDragDropData.CustomData);
            OnRADragOver(ea);
            // The choice is stored back so that the next DragOver and the final RADrop see it.
            _nodeDragDropData.Action = ea.Action;
            e.Effect = ea.Action;

            // Called on every DragOver, but it repaints only when the node or hit position has
            // changed.
            _DrawDragDropOperation(node, hitPosition);


            // Autoexpand
            if ((_autoexpandLastX != e.X) || (_autoexpandLastY != e.Y))
                _autoexpandLastMovement = Environment.TickCount;


            int diff = Environment.TickCount - _autoexpandLastMovement;
            // Example: with the last movement at tick 5000, a DragOver at 6300 gives diff 1300 >
            // 1200, and a collapsed node with children under the cursor is expanded.
            if (diff > AUTOEXPAND_DELAY_MS)
                if (node != null)
                    if (node.Nodes.Count > 0)
                        if (!node.IsExpanded)
                            node.Expand();




            _autoexpandLastX = e.X;
            _autoexpandLastY = e.Y;
        }

        /// <summary>
        /// The -1 coordinates make the first DragOver of a new drag count as movement, so the timer
        /// starts fresh.
        /// </summary>
        private void _ResetAutoexpand()
        {
            _autoexpandLastMovement = Environment.TickCount;
            _autoexpandLastX = -1;
            _autoexpandLastY = -1;
        }

        #region event RADrop
        #region public class RADropEventArgs
        /// <summary>
        /// Unlike in RADragOverEventArgs, Action is read-only here: it is the effect last chosen in
        /// RADragOver. The RADrop handler is responsible for actually moving the node.
        /// </summary>
        public class RADropEventArgs : EventArgs
        {
            public RADropEventArgs
                (
                    TreeNode dragNode,
                    MouseButtons mouseButtons,
                    TreeNode dropNode,
                    NodeHitPosition dropNodeInsertionPosition,
                    Point mousePoint,
                    int keyState,
                    DragDropEffects action,
                    object customData
                )
            {
                _dragNode = dragNode;
                _mouseButtons = mouseButtons;
                _dropNode = dropNode;
                _dropNodeInsertionPosition = dropNodeInsertionPosition;
                _mousePoint = mousePoint;
                _keyState = keyState;
                _action = action;
                _customData = customData;
            }
            public TreeNode DragNode { get { return _dragNode; } }
            public MouseButtons MouseButtons { get { return _mouseButtons; } }
            public TreeNode DropNode { get { return _dropNode; } }
            public NodeHitPosition DropNodeInsertionPosition { get { return _dropNodeInsertionPosition; } }
            public Point MousePoint { get { return _mousePoint; } }
            public int KeyState { get { return _keyState; } }
            public DragDropEffects Action { get { return _action; } }
            public object CustomData { get { return _customData; } set { _customData = value; } }
            #region private variables
            private TreeNode _dragNode;
            private MouseButtons _mouseButtons;
            private TreeNode _dropNode;
            private NodeHitPosition _dropNodeInsertionPosition;
            private Point _mousePoint;
            private int _keyState;
            private DragDropEffects _action;
            private object _customData;
            #endregion
        }
        #endregion

        [Browsable(true)]
        [Description("User dropps node")]
        [Category("TreeViewRearrange")]
        public event RADropEventHandler RADrop;
        public delegate void RADropEventHandler(object sender, RADropEventArgs e);
        public virtual void OnRADrop(RADropEventArgs e)
        {
            if (RADrop != null)
                RADrop(this, e);
        }
        #endregion
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (!_enableRearrange)
            {
                base.OnDragDrop(e);
                return;
            }
            if (_nodeDragDropData == null)
                throw new ProgrammingException("_nodeDragDropData is null");
            if (e.Data.GetData(DragDropDataFormat) == null)
                throw new ProgrammingException("not a internal move (DragDropDataFormat)");

            // The indicator is erased before any early return, so nothing stays painted when the
            // drop misses a node.
            _RedrawPollutedArea();

            #region _nodeDragDropData, _GetNodeAt
            NodeHitPosition hitPosition;
            TreeNode dropNode;
            _GetNodeAt(PointToClient(new Point(e.X, e.Y)), out dropNode, out hitPosition);
            // These returns skip RADrop and leave _nodeDragDropData set; the next OnItemDrag
            // replaces it.
            if (dropNode == null) return;
            if (hitPosition == NodeHitPosition.Nowhere) return;

            RADropEventArgs ea = new RADropEventArgs
                (
                    _nodeDragDropData.DragNode,
                    _nodeDragDropData.MouseButtons,
                    dropNode,
                    hitPosition,
                    new Point(e.X, e.Y),
                    e.KeyState,
                    _nodeDragDropData.Action,
                    _nodeDragDropData.CustomData
                );
            OnRADrop(ea);

            #endregion
            // Cleared only after RADrop has run, so handlers can still rely on the drag state.
            _nodeDragDropData = null;
        }

        private void _AddToPollutedArea(Rectangle rect)
        {
            if (_pollutedArea == null)
            {
                _pollutedArea = rect;
                return;
            }
            _pollutedArea = Rectangle.Union((Rectangle)_pollutedArea, rect);
        }

        /// <summary>
        /// Converts a drawn polygon to an integer bounding box and grows it by one pixel on each
        /// side to cover antialiased edges. Example: points (10.2, 5.5) and (14.6, 8.1) give LTRB
        /// 10, 5, 15, 9, inflated to 9, 4, 16, 10. An empty array adds nothing.
        /// </summary>
        private void _AddToPollutedArea(PointF[] points)
        {
            if (points.Length == 0) return;
            PointF topLeft = new PointF(float.MaxValue, float.MaxValue);
            PointF bottomRight = new PointF(float.MinValue, float.MinValue);
            foreach (PointF point in points)
            {
                topLeft.X = Math.Min(topLeft.X, point.X);
                topLeft.Y = Math.Min(topLeft.Y, point.Y);
                bottomRight.X = Math.Max(bottomRight.X, point.X);
                bottomRight.Y = Math.Max(bottomRight.Y, point.Y);
            }
            Rectangle rect = Rectangle.FromLTRB
                (
                    (int)Math.Floor(topLeft.X),
                    (int)Math.Floor(topLeft.Y),
                    (int)Math.Ceiling(bottomRight.X),
                    (int)Math.Ceiling(bottomRight.Y)
                );
            rect.Inflate(1, 1);

            _AddToPollutedArea(rect);
        }

        /// <summary>
        /// Invalidate followed by Update repaints the area synchronously, so the old indicator is
        /// gone before a new one is drawn on top. Clearing the last-drawn node forces the next
        /// DragOver to draw again.
        /// </summary>
        private void _RedrawPollutedArea()
        {
            if (_pollutedArea == null) return;
            Invalidate((Rectangle)_pollutedArea);
            Update();
            _pollutedArea = null;
            _lastDrawnNode = null;
            _lastDrawnHitPosition = NodeHitPosition.Nowhere;
        }
        private TreeNode _lastDrawnNode = null;
        private NodeHitPosition _lastDrawnHitPosition = NodeHitPosition.Nowhere;
        /// <summary>
        /// Indicators are painted directly through CreateGraphics outside the Paint cycle, so they
        /// last only until that area is repainted. For Nowhere, the old indicator is erased and
        /// nothing new is drawn, but Nowhere is still recorded as last drawn.
        /// </summary>
        private void _DrawDragDropOperation(TreeNode node, NodeHitPosition hitPosition)
        {
            // Don't redraw the same
            if ((node == _lastDrawnNode) && (hitPosition == _lastDrawnHitPosition))
                return;
            _RedrawPollutedArea();
            Graphics gr = CreateGraphics();
            gr.SmoothingMode = SmoothingMode.AntiAlias;

            switch (hitPosition)
            {
                case NodeHitPosition.Inside:
                    _DrawDragDropOperation_Arrow(gr, node);
                    break;
                case NodeHitPosition.Above:
                    _DrawDragDropOperation_Line(gr, node, true);
                    break;
                case NodeHitPosition.Below:
                    _DrawDragDropOperation_Line(gr, node, false);
                    break;
            }

            gr.Dispose();
            _lastDrawnNode = node;
            _lastDrawnHitPosition = hitPosition;
        }

        /// <summary>
        /// Draws a triangle just right of the node text, pointing left at it. Example: row height
        /// 16 gives arrowHeight 6.4, a tip at the right edge and a base 6.4 px further right
        /// spanning ±3.2 px from the row's vertical middle.
        /// </summary>
        private void _DrawDragDropOperation_Arrow(Graphics gr, TreeNode node)
        {
            float arrowHeight = (node.Bounds.Height / 2.5f);
            PointF[] arrowPoints = new PointF[3];
            float arrowPointRight = node.Bounds.Right;
            float arrowPointVerticalMiddle = (node.Bounds.Top + node.Bounds.Bottom) / 2f;
            arrowPoints[0].X = arrowPointRight;
            arrowPoints[0].Y = arrowPointVerticalMiddle;
            arrowPoints[1].X = arrowPointRight + arrowHeight;
            arrowPoints[1].Y = arrowPointVerticalMiddle - (arrowHeight / 2f);
            arrowPoints[2].X = arrowPointRight + arrowHeight;
            arrowPoints[2].Y = arrowPointVerticalMiddle + (arrowHeight / 2f);
            gr.FillPolygon(Brushes.SteelBlue, arrowPoints);
            _AddToPollutedArea(arrowPoints);
        }

        /// <summary>
        /// Draws a 2 px bar with short barbs at both ends. The ends reach arrowHeight - 1 = 3 px
        /// above and below the line and stick out 2 px past the bar. The points run clockwise: top
        /// edge, right barb, bottom edge, left barb.
        /// </summary>
        private void _DrawDragDropOperation_Line(Graphics gr, TreeNode node, bool above)
        {
            float arrowHeight = 4;
            PointF[] arrowPoints = new PointF[8];
            float arrowPointLeft = node.Bounds.Left - 1;
            float arrowPointRight = node.Bounds.Right;
            // Extends the line left over the node's icon, whose space lies outside Bounds.
            if (ImageList != null) arrowPointLeft -= ImageList.ImageSize.Width + 2;
            float arrowPointHeight;
            if (above)
                arrowPointHeight = node.Bounds.Top;
            else if (node.Nodes.Count == 0 || !node.IsExpanded)
                arrowPointHeight = node.Bounds.Bottom;
            else
            {
                // Below an expanded node, descends through each expanded LastNode to the deepest
                // visible descendant, so the line is drawn under the whole visible subtree rather
                // than between the parent and its first child.
                TreeNode lastNodeInLastTree = node;
                while (lastNodeInLastTree.IsExpanded && lastNodeInLastTree.LastNode != null)
                    lastNodeInLastTree = lastNodeInLastTree.LastNode;
                arrowPointHeight = lastNodeInLastTree.Bounds.Bottom;
            }
            arrowPoints[0].X = arrowPointLeft;
            arrowPoints[0].Y = arrowPointHeight - 1;

            arrowPoints[1].X = arrowPointRight;
            arrowPoints[1].Y = arrowPointHeight - 1;

            arrowPoints[2].X = arrowPointRight + 2;
            arrowPoints[2].Y = arrowPointHeight - arrowHeight + 1;
            arrowPoints[3].X = arrowPointRight + 2;
            arrowPoints[3].Y = arrowPointHeight + arrowHeight - 1;

            arrowPoints[4].X = arrowPointRight;
            arrowPoints[4].Y = arrowPointHeight + 1;

            arrowPoints[5].X = arrowPointLeft;
            arrowPoints[5].Y = arrowPointHeight + 1;

            arrowPoints[6].X = arrowPointLeft - 2;
            arrowPoints[6].Y = arrowPointHeight + arrowHeight - 1;
            arrowPoints[7].X = arrowPointLeft - 2;
            arrowPoints[7].Y = arrowPointHeight - arrowHeight + 1;

            gr.FillPolygon(Brushes.SteelBlue, arrowPoints);
            _AddToPollutedArea(arrowPoints);
        }

        /// <summary>
        /// Removes the indicator when the cursor leaves the control during a drag.
        /// </summary>
        protected override void OnDragLeave(EventArgs e)
        {
            if (!_enableRearrange)
            {
                base.OnDragLeave(e);
                return;
            }
            base.OnDragLeave(e);
            _RedrawPollutedArea();
        }
        #region bool _enableRearrange
        /// <summary>
        /// Defaults to false, so a new control behaves as a plain tree view until rearranging is
        /// switched on.
        /// </summary>
        private bool _enableRearrange = false;
        [Browsable(true), Category("TreeViewRearrange"), Description("If treeview should support rearrange.")]
        [DefaultValue(false)]
        public bool EnableRearrange
        {
            get { return _enableRearrange; }
            set { _enableRearrange = value; }
        }
        #endregion

    }
}
