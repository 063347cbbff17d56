using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Jalsavik.Controls
{
    /// <summary>
    /// A horizontal line with two colors (shadow effect).
    /// </summary>
    public class HLineControl : Control
    {
        /// <summary>
        /// The defaults pair a dark upper row with a light lower row, which gives the etched
        /// separator look.
        /// </summary>
        private Color _upperColor = SystemColors.ControlDark;
        private Color _lowerColor = SystemColors.ControlLightLight;
        /// <summary>
        /// Initializes a new instance of the <see cref="HLineControl" /> class.
        /// </summary>
        public HLineControl()
        {
            // A separator should not take keyboard focus, so it is left out of the tab order.
            TabStop = false;
        }
        /// <summary>
        /// Gets the default size.
        /// </summary>
        /// <value>The default size.</value>
        protected override Size DefaultSize
        {
            // The height is 2 because each color takes one pixel row. Any extra height shows only
            // the background.
            get { return new Size(200, 2); }
        }
        /// <summary>
        /// Gets or sets the text associated with this control.
        /// </summary>
        /// <value></value>
        /// <returns>The text associated with this control.</returns>
        /// <PermissionSet>
        /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="*AllFiles*" PathDiscovery="*AllFiles*" Write="*AllFiles*" Append="*AllFiles*" />
        /// 	<IPermission class="System.Security.Permissions.UIPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Window="AllWindows" />
        /// </PermissionSet>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the control can respond to user interaction.
        /// </summary>
        /// <value></value>
        /// <returns>true if the control can respond to user interaction; otherwise, false. The default is true.</returns>
        /// <PermissionSet>
        /// 	<IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="*AllFiles*" PathDiscovery="*AllFiles*" Write="*AllFiles*" Append="*AllFiles*" />
        /// 	<IPermission class="System.Security.Permissions.UIPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Window="AllWindows" />
        /// </PermissionSet>
        [DefaultValue(false)]
        public bool TabStop
        {
            // The DefaultValue of false matches the constructor, so the designer serializes
            // TabStop only when it is turned on.
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }
        /// <summary>
        /// Gets or sets the upper line color.
        /// </summary>
        /// <value>The upper color.</value>
        [Browsable(true)]
        [DefaultValue(typeof (Color), "ControlDark")]
        [Category("Line")]
        public Color UpperColor
        {
            get { return _upperColor; }
            set
            {
                _upperColor = value;
                // Invalidate so the line is repainted in the new color.
                Invalidate();
            }
        }
        /// <summary>
        /// Gets or sets the lower color.
        /// </summary>
        /// <value>The lower color.</value>
        [Browsable(true)]
        [Category("Line")]
        [DefaultValue(typeof (Color), "ControlLightLight")]
        public Color LowerColor
        {
            get { return _lowerColor; }
            set
            {
                _lowerColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Pen p1 = new Pen(_upperColor);
            Pen p2 = new Pen(_lowerColor);
            // Row 0 takes the upper color and row 1 the lower color. Both lines span the full
            // width.
            e.Graphics.DrawLine(p1, 0, 0, Width, 0);
            e.Graphics.DrawLine(p2, 0, 1, Width, 1);
            // The pens are created and disposed on every paint, so no GDI objects stay alive
            // between paints.
            p1.Dispose();
            p2.Dispose();
        }
    }
}
