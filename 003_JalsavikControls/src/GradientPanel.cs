/*
 * Panel that fills its client area with a linear gradient from Color1 to Color2 in the chosen
 * direction, and repaints when one of these properties is set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Jalsavik.Controls
{
    public class GradientPanel : Panel
    {
        static Color Color1Default = SystemColors.ControlLightLight;
        static Color Color2Default = SystemColors.Control;

        Color _color1 = Color1Default;
        Color _color2 = Color2Default;
        LinearGradientMode _linearGradientMode = LinearGradientMode.Vertical;

        [DefaultValue(typeof(Color), "ControlLightLight")]
        public Color Color1
        {
            get { return _color1; }
            // Assigning Color.Empty restores the default colour instead of storing an empty one.
            // Only a change of value triggers a repaint.
            set { if (_color1 != value) { _color1 = value.IsEmpty ? Color1Default : value; this.Invalidate(); } }
        }

        [DefaultValue(typeof(Color), "Control")]
        public Color Color2
        {
            get { return _color2; }
            set { if (_color2 != value) { _color2 = value.IsEmpty ? Color2Default : value; this.Invalidate(); } }
        }

        [DefaultValue(typeof(LinearGradientMode), "Vertical")]
        public LinearGradientMode LinearGradientMode
        {
            get { return _linearGradientMode; }
            // Unlike the colour setters, this repaints even when the value is unchanged.
            set { _linearGradientMode = value; this.Invalidate(); }
        }

        public GradientPanel()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Returns early for an empty client area, because a LinearGradientBrush cannot be built
        /// over a rectangle with zero width or height.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.ClientRectangle.Width <= 0 || this.ClientRectangle.Height <= 0)
                return;
            Brush brush = new LinearGradientBrush(this.ClientRectangle, _color1, _color2, _linearGradientMode);
            e.Graphics.FillRectangle(brush, this.ClientRectangle);
            brush.Dispose();
        }

    }
}
