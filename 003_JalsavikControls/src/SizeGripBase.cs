using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Base class for stylable sizegrips
    /// </summary>
    public class SizeGripBase : Control
    {
        #region "Types"

        /// <summary>
        /// How the sizegrip behaves while dragging
        /// </summary>
        protected enum Behavior
        {
            /// <summary>
            /// Only width will be changed
            /// </summary>
            Horizontal,
            /// <summary>
            /// Only height will be changed
            /// </summary>
            Vertical,
            /// <summary>
            /// Can change both width and height
            /// </summary>
            Both
        }

        #endregion

        #region "Variables"

        /// <summary>
        /// Initial Point of the mouse when a drag has been started
        /// </summary>
        private Point _mouseDownScreenPos = Point.Empty;

        /// <summary>
        /// Initial size of the TopLevelForm when a drag has been started
        /// </summary>
        private Size _initialSize = Size.Empty;

        /// <summary>
        /// How the sizegrip behaves while dragging
        /// </summary>
        protected SizeGripBase.Behavior _behavior;

        /// <summary>
        /// TopLevelForm that will be dragged
        /// </summary>
        protected Form _topLevelForm;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SizeGripBase()
        {
            // Double buffering avoids flicker because the grip repaints on every drag step. The
            // diagonal mode is only a default, and subclasses overwrite it.
            this.DoubleBuffered = true;
            _behavior = Behavior.Both;
        }

        #region "Events"

        /// <summary>
        /// The target form is resolved only once a handle exists, because TopLevelControl is null
        /// until the grip sits inside a form. In the designer no form is resolved, so _topLevelForm
        /// stays null there.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (DesignTime.InDesignTime)
                return;

            _topLevelForm = this.TopLevelControl as Form;

            // The grip has to be placed on a Form. Any other top-level container fails here, when
            // the handle is created.
            if (_topLevelForm == null)
                throw new ProgrammingException("no TopLevelControl");
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Screen coordinates are used because the grip moves along with the edge it
                // resizes. Client coordinates would shift under the cursor during the drag.
                _mouseDownScreenPos = this.PointToScreen(e.Location);
                _initialSize = _topLevelForm.Size;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_mouseDownScreenPos.IsEmpty)
                return;

            // The left button was released without a MouseUp reaching the grip, or another button
            // is down. Either way the drag ends without resizing.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                _mouseDownScreenPos = Point.Empty;
                _initialSize = Size.Empty;
                return;
            }

            Point pnt = this.PointToScreen(e.Location);

            // Example: press at (500,400) and move to (530,390) gives a difference of (30,-10). A
            // form of 300x200 at mouse-down becomes 330x190.
            Size sizeDiff = (Size)pnt - (Size)_mouseDownScreenPos;

            switch (_behavior)
            {
                case Behavior.Horizontal:
                    sizeDiff.Height = 0;
                    break;

                case Behavior.Vertical:
                    sizeDiff.Width = 0;
                    break;
            }

            // The new size is computed from the size at mouse-down, not from the previous step.
            // Each move therefore depends only on the total travel of the mouse.
            Size newForm = _initialSize + sizeDiff;

            _topLevelForm.Size = newForm;
            // This repaints at once, so the form follows the cursor during the drag. The owner is
            // repainted too, as a shrinking form can uncover it.
            _topLevelForm.Update();

            if (_topLevelForm.Owner != null)
            {
                _topLevelForm.Owner.Update();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            _mouseDownScreenPos = Point.Empty;
            _initialSize = Size.Empty;
        }

        #endregion

        #region "Props"

        /// <summary>
        /// Text is hidden from the designer and is not serialized, because a grip shows no caption.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden),
        System.ComponentModel.Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        #endregion
    }
}
