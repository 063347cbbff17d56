using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Panel with a 1-px border in BorderColor; the default padding of 1 keeps docked children
    /// inside the border.
    /// </summary>
    public class BorderPanel : Panel
    {
        private Color _borderColor = SystemColors.ControlDark;

        public BorderPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override Padding DefaultPadding
        {
            get { return new Padding(1); }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "ControlDark")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Pen pen = new Pen(_borderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
