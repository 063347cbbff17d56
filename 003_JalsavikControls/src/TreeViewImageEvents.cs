using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Custom TreeView that additional events for mouse events on images
    /// </summary>
    public class TreeViewImageEvents : TreeViewEx
    {
        #region "Variables"

        /// <summary>
        /// The last node which was hoover over
        /// </summary>
        private TreeNode _hooveredNode;

        #endregion

        #region "Functions"

        /// <summary>
        /// Constructor
        /// </summary>
        public TreeViewImageEvents()
        {
            // _hooveredNode starts as null, so the first image hovered raises only an enter event.
            this.DoubleBuffered = true;
            _hooveredNode = null;
        }

        /// <summary>
        /// Checks if there is an treenode and if a position is
        /// over the image
        /// </summary>
        /// <param name="location">position to check</param>
        /// <returns>returns the treenode or empty if not valid</returns>
        protected TreeNode _GetTreeNodeIfImageAt(Point location)
        {
            // Without an ImageList nodes show no image, so no position counts as an image.
            if (ImageList == null) return null;

            TreeNode node = GetNodeAt(location);

            if (node == null) return null;

            Rectangle imgRect;

            if (!_treatNodeTextAsImage)
            {
                // The image is taken to sit directly left of the label with a 2 pixel gap, at
                // ImageList.ImageSize. A label starting at x=40 with 16x16 images gives x 22..38,
                // starting at the node's top.
                imgRect = new Rectangle(node.Bounds.Left - ImageList.ImageSize.Width - 2,
                    node.Bounds.Top,
                    ImageList.ImageSize.Width,
                    ImageList.ImageSize.Height);
            }
            else
            {
                // The region reaches from the image's left edge to the label's right edge, so the
                // text counts as image too.
                imgRect = Rectangle.FromLTRB(node.Bounds.Left - ImageList.ImageSize.Width - 2,
                    node.Bounds.Top, node.Bounds.Right, node.Bounds.Bottom);
            }
            

            if (!imgRect.Contains(location))
                return null;

            return node;
        }

        /// <summary>
        /// Sets the current hoovered node, if it has changed
        /// </summary>
        /// <param name="node">the current node or empty</param>
        private void _SetHooveredNode(TreeNode node)
        {
            // Events fire only when the hovered image changes, so moving within one image raises
            // nothing.
            if (_hooveredNode != node)
            {
                if (node == null)
                {
                    // A leave event is needed only here, because a null node can differ only from
                    // a non-null previous node.
                    OnImageMouseLeave(new TreeNodeMouseHoverEventArgs(_hooveredNode));
                }
                else
                {
                    // Moving straight from one image to another raises the leave for the old node
                    // before the enter for the new one.
                    if (_hooveredNode != null)
                        OnImageMouseLeave(new TreeNodeMouseHoverEventArgs(_hooveredNode));
                    
                    OnImageMouseEnter(new TreeNodeMouseHoverEventArgs(node));
                }
                _hooveredNode = node;
            }
        }

        #endregion

        #region "Events"

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            
            // The base runs first, so the TreeView's own handling and MouseDown handlers precede
            // ImageMouseDown.
            TreeNode node = _GetTreeNodeIfImageAt(e.Location);

            if (node == null) return;

            // X and Y are client coordinates of the tree view.
            OnImageMouseDown(new TreeNodeMouseClickEventArgs(node, e.Button, e.Clicks, e.X, e.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            TreeNode node = _GetTreeNodeIfImageAt(e.Location);

            // Checked on its own, so a press on one image and a release on another raise
            // ImageMouseUp for the second node.
            if (node == null) return;

            OnImageMouseUp(new TreeNodeMouseClickEventArgs(node, e.Button, e.Clicks, e.X, e.Y));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            TreeNode node = _GetTreeNodeIfImageAt(e.Location);

            _SetHooveredNode(node);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving the control ends any hover. The leave event fires only if an image was
            // hovered.
            _SetHooveredNode(null);
        }

        /// <summary>
        /// Raised when a mouse-down event on an img node occured
        /// </summary>
        [Category("Images")]
        [Browsable(true)]
        [Description("Event raised when mouse is pressed down on an image of a node.")]
        public event TreeNodeMouseClickEventHandler ImageMouseDown;

        protected virtual void OnImageMouseDown(TreeNodeMouseClickEventArgs e)
        {
            if (ImageMouseDown != null)
                ImageMouseDown(this, e);
        }

        /// <summary>
        /// Raised when a mouse-up event on an img node occured
        /// </summary>
        [Category("Images")]
        [Browsable(true)]
        [Description("Event raised when mouse is released up on an image of a node.")]
        public event TreeNodeMouseClickEventHandler ImageMouseUp;

        protected virtual void OnImageMouseUp(TreeNodeMouseClickEventArgs e)
        {
            if (ImageMouseUp != null)
                ImageMouseUp(this, e);
        }

        /// <summary>
        /// Raised when a mouse enters a img node
        /// </summary>
        [Category("Images")]
        [Browsable(true)]
        [Description("Event raised when mouse entered an image of a node.")]
        public event TreeNodeMouseHoverEventHandler ImageMouseEnter;

        protected virtual void OnImageMouseEnter(TreeNodeMouseHoverEventArgs e)
        {
            if (ImageMouseEnter != null)
                ImageMouseEnter(this, e);
        }

        /// <summary>
        /// Raised when a mouse leaves a img node
        /// </summary>
        [Category("Images")]
        [Browsable(true)]
        [Description("Event raised when mouse left an image of a node.")]
        public event TreeNodeMouseHoverEventHandler ImageMouseLeave;

        protected virtual void OnImageMouseLeave(TreeNodeMouseHoverEventArgs e)
        {
            if (ImageMouseLeave != null)
                ImageMouseLeave(this, e);
        }

        #endregion

        #region "Props"

        /// <summary>
        /// Property to set if the node's text should be treated as image (enlarge image)
        /// </summary>
        [Category("TreeViewImageEvents")]
        [DefaultValue(false)]
        [Browsable(true)]
        [Description("if the node's text is treated like the image itselve (enlarge image region).")]
        public bool TreatNodeTextAsImage
        {
            get
            {
                return _treatNodeTextAsImage;
            }
            set
            {
                // Takes effect on the next mouse event and does not require a repaint.
                _treatNodeTextAsImage = value;
            }
        }

        /// <summary>
        /// Internal flag for checking if the node's
        /// text should be treated as image.
        /// </summary>
        private bool _treatNodeTextAsImage;

        #endregion
    }
}
