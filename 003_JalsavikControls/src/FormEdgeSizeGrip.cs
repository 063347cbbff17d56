/*
 * Corner grip, 16 by 16 by default and anchored bottom-right, that draws the system size-grip
 * glyph and shows a diagonal resize cursor on mouse enter; dragging it changes the top-level
 * form's width and height through SizeGripBase, since its mode is set to both.
 */
using System;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Sizegrip for enlarging forms in height and/or width, with visible icon
    /// </summary>
    public class FormEdgeSizeGrip : SizeGripBase
    {
        #region "Functions"

        /// <summary>
        /// Constructor
        /// </summary>
        public FormEdgeSizeGrip()
        {
            _behavior = Behavior.Both;
            this.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        }

        #endregion

        #region "Props"

        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new System.Drawing.Size(16, 16);
            }
        }

        /// <summary>
        /// The default value matches the anchor set in the constructor, so the designer does not
        /// serialize it when left unchanged.
        /// </summary>
        [System.ComponentModel.DefaultValue(AnchorStyles.Bottom | AnchorStyles.Right)]
        public override AnchorStyles Anchor
        {
            get
            {
                return base.Anchor;
            }
            set
            {
                base.Anchor = value;
            }
        }

        #endregion

        #region "Events"

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            ControlPaint.DrawSizeGrip(e.Graphics, System.Drawing.SystemColors.Control, ClientRectangle);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            Cursor = Cursors.SizeNWSE;
        }

        #endregion
    }
}
