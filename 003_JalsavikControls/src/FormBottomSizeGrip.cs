/*
 * Draws a thin strip docked to a form's bottom, filled with a tiled grip texture and with a holes
 * image at its right end; dragging it resizes the top-level form through SizeGripBase. While no
 * button is held, the pointer picks the mode: over the holes image both width and height change,
 * elsewhere only height.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Sizegrip for enlarging forms in height
    /// </summary>
    public class FormBottomSizeGrip : SizeGripBase
    {
        #region "Variables"

        /// <summary>
        /// Image that is painted in the background
        /// </summary>
        private Image _gripImageInternal;

        /// <summary>
        /// Image that is painted above the background
        /// </summary>
        private Image _holesImageInternal;

        #endregion

        #region "Functions"

        /// <summary>
        /// Constructor
        /// </summary>
        public FormBottomSizeGrip()
        {
            // Repaints on every resize, because the tiled fill and the right-aligned holes image
            // both depend on the current width.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.DoubleBuffered = true;
            _behavior = Behavior.Vertical;
            this.Dock = DockStyle.Bottom;
        }

        #endregion

        #region "Props"

        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new Size(64, 5);
            }
        }

        /// <summary>
        /// Image that is painted in the background
        /// </summary>
        private Image _gripImage
        {
            get
            {
                if (_gripImageInternal == null)
                    _gripImageInternal = Resources.SizeGrip.SizeGrip.VSizeGrip;

                return _gripImageInternal;
            }
        }

        /// <summary>
        /// Image that is painted above the background
        /// </summary>
        private Image _holesImage
        {
            get
            {
                if (_holesImageInternal == null)
                    _holesImageInternal = Resources.SizeGrip.SizeGrip.ControlGripHolesWE;

                return _holesImageInternal;
            }
        }

        #endregion

        #region "Events"

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            Brush tb = new TextureBrush(_gripImage, WrapMode.Tile);

            e.Graphics.FillRectangle(tb, this.ClientRectangle);

            // Right-aligned at the top; this is the same area that OnMouseMove treats as the
            // two-way corner zone.
            e.Graphics.DrawImage(_holesImage, this.Width - _holesImage.Width, 0);

            tb.Dispose();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Mode and cursor change only while no button is held, so the mode in effect when a
            // drag starts stays for the whole drag.
            if (e.Button != System.Windows.Forms.MouseButtons.None)
                return;

            // The hot zone is the holes image's width at the right edge, at full height: for a
            // 300-pixel-wide strip and a 16-pixel-wide image it spans x from 284 to 299.
            Rectangle rect = new Rectangle(
                this.Width - _holesImage.Width,
                0,
                _holesImage.Width,
                this.Height);

            if (rect.Contains(e.Location))
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                _behavior = Behavior.Both;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeNS;
                _behavior = Behavior.Vertical;
            }
        }

        #endregion
    }
}
