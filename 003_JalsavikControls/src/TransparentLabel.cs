using System.Windows.Forms;

namespace Jalsavik.Controls
{
    /// <summary>
    /// Transparent, non-selectable label control with dynamic update
    /// </summary>
    public class TransparentLabel : Label
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TransparentLabel()
        {
            // Double buffering stays off so the label draws directly over what lies behind it.
            this.DoubleBuffered = false;
        }

        /// <summary>
        /// Overridden CreateParams to get transparency
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // This bit is added to the base extended styles, not in place of them.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        /// <summary>
        /// Override default label's painting of background
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Mono does not show what lies behind a transparent window (the area stays white): paint the inherited background there.
            if (System.Type.GetType("Mono.Runtime") != null) base.OnPaintBackground(e);

        }

        /// <summary>
        /// Override default label's painting to work with transparency
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only text is drawn, because the empty OnPaintBackground leaves whatever is behind
            // the label visible.
            base.OnPaint(e);
        }
    }
}
