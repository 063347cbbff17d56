/*
 * ToolStrip that paints its own grey gradient background. It uses two stacked gradients unless
 * docked left or right, and then a single left-to-right gradient. The three brushes are rebuilt on
 * every size change and used by both paint overrides, and OnPaint paints the right and bottom
 * edges again after the base rendering. The strip also takes focus on a mouse click and hides the
 * grip by default.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace Jalsavik.Controls
{
    public class ToolStripEx : ToolStrip
    {
        Brush _topBrush = null, _bottomBrush = null, _sideBrush = null;

        /// <summary>
        /// Redeclared only to carry a DefaultValue of Hidden, matching the constructors, so the
        /// designer does not serialize the hidden grip.
        /// </summary>
        [DefaultValue(typeof(ToolStripGripStyle), "Hidden")]
        public new ToolStripGripStyle GripStyle
        {
            get { return base.GripStyle; }
            set { base.GripStyle = value; }
        }

        public ToolStripEx()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            DoubleBuffered = true;
        }

        public ToolStripEx(params ToolStripItem[] items)
            : base(items)
        {
            GripStyle = ToolStripGripStyle.Hidden;
            DoubleBuffered = true;
        }

        // this is called when the mouse is pressed and released over the toolstrip
        //   it is annoying for the whole form to get activated as almost no actions for a toolstrip make sense without having the form focused
        protected override void WndProc(ref Message m)
        {
            const int WM_MOUSEACTIVATE = 0x0021;

            // On mouse activation the strip focuses itself if it can and is not yet focused, then
            // the message is handled as usual.
            if (m.Msg == WM_MOUSEACTIVATE && CanFocus && !Focused)
                Focus();

            base.WndProc(ref m);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The previous brushes are disposed before new ones are made, because each size change
            // replaces all three.
            if (_topBrush != null)
                _topBrush.Dispose();
            if (_bottomBrush != null)
                _bottomBrush.Dispose();
            if (_sideBrush != null)
                _sideBrush.Dispose();

            // The minimums keep each gradient's start and end points apart at very small sizes.
            // For Height 25, SplitY is 12, and the bottom gradient starts one pixel higher at 11
            // so the two halves meet without a gap.
            int SplitY = Math.Max(Height / 2, 2);
            int SplitX = Math.Max(Width, 1);

            _topBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, SplitY), Color.FromArgb(248, 248, 248), Color.FromArgb(238, 238, 238));
            _bottomBrush = new LinearGradientBrush(new Point(0, SplitY - 1), new Point(0, Height), Color.FromArgb(232, 232, 232), Color.FromArgb(220, 220, 220));
            _sideBrush = new LinearGradientBrush(new Point(0, 0), new Point(SplitX, 0), Color.FromArgb(248, 248, 248), Color.FromArgb(220, 220, 220));
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The fill stops short of the last column and row, since FromLTRB ends at Width - 1
            // and Height - 1; OnPaint covers those edges.
            if ((Dock != DockStyle.Left) && (Dock != DockStyle.Right))
            {
                int SplitY = Height / 2;
                e.Graphics.FillRectangle(_topBrush, Rectangle.FromLTRB(0, 0, Width - 1, SplitY));
                e.Graphics.FillRectangle(_bottomBrush, Rectangle.FromLTRB(0, SplitY, Width - 1, Height - 1));
            }
            else
            {
                e.Graphics.FillRectangle(_sideBrush, Rectangle.FromLTRB(0, 0, Width - 1, Height - 1));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // After the base paint, the rightmost column and bottom row are painted over with the
            // same brushes, which overwrites whatever the base rendering drew along those edges.
            if ((Dock != DockStyle.Left) && (Dock != DockStyle.Right))
            {
                int SplitY = Height / 2;
                e.Graphics.FillRectangle(_topBrush, Rectangle.FromLTRB(Width - 1, 0, Width, SplitY));
                e.Graphics.FillRectangle(_bottomBrush, Rectangle.FromLTRB(Width - 1, SplitY, Width, Height - 2));
                e.Graphics.FillRectangle(_bottomBrush, Rectangle.FromLTRB(Width - 2, Height - 2, Width, Height));
                e.Graphics.FillRectangle(_bottomBrush, Rectangle.FromLTRB(0, Height - 1, Width - 2, Height));
            }
            else
            {
                e.Graphics.FillRectangle(_sideBrush, Rectangle.FromLTRB(Width - 1, 0, Width, Height - 2));
                e.Graphics.FillRectangle(_sideBrush, Rectangle.FromLTRB(Width - 2, Height - 2, Width, Height));
                e.Graphics.FillRectangle(_sideBrush, Rectangle.FromLTRB(0, Height - 1, Width - 2, Height));
            }
        }
    }
}
