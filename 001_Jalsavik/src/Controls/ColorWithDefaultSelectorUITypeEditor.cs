/*
 * Edits a ColorWithDefault in a property grid by dropping down a ColorSelectorControl and paints a
 * colour swatch beside the value. EditValue stores the editor service in a field so that the
 * selector's CloseRequested handler can close the drop-down. DropDownControl blocks until the
 * drop-down closes, and the selector's current value is then returned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Jalsavik.Controls
{
    /// <summary>
    /// UITypeEditor for ColorWithDefault.
    /// </summary>
    public class ColorWithDefaultSelectorUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// Set by each EditValue call and read by colorSelector_CloseRequested, which has no other
        /// way to reach the service.
        /// </summary>
        private IWindowsFormsEditorService _edSvc;

        /// <exclude/>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <exclude/>
        public override object EditValue(
			ITypeDescriptorContext context,
			IServiceProvider provider, object value)
        {
            // Other value types are handed back unchanged, so the grid keeps its old value.
            if (value is ColorWithDefault == false)
            {
                return value;
            }

            if (provider != null)
            {
				_edSvc = (IWindowsFormsEditorService)provider.GetService(
					typeof(IWindowsFormsEditorService));

                if (_edSvc != null)
                {
					ColorSelectorControl colorSelector =
						new ColorSelectorControl((ColorWithDefault)value);
					colorSelector.CloseRequested +=
						new ColorSelectorControl.CloseRequestedHandler(
							colorSelector_CloseRequested);

					_edSvc.DropDownControl(colorSelector);

					// Read after the drop-down has closed, so it holds the selector's final value.
					return colorSelector.CurrentColorWithDefault;
                }
            }

            // Without a provider or editor service, no drop-down is shown and the value stays
            // unchanged.
            return value;
        }

        private void colorSelector_CloseRequested(bool abort)
        {
			if (_edSvc != null)
			{
            	_edSvc.CloseDropDown();
			}
        }

        /// <exclude/>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <exclude/>
        public override void PaintValue(PaintValueEventArgs e)
        {
            base.PaintValue(e);
			if (e.Value is ColorWithDefault == false)
            {
                return;
            }

			ColorWithDefault cwd = (ColorWithDefault)e.Value;

			Color temp = cwd.IsDefault
				// Don't display SystemColors.Highlight because the default is
				// "Control" when dropped down which we should emulate here.
				? SystemColors.Control
				: cwd.Color;

			// The brush is disposed right after filling the swatch, so each paint call frees its
			// brush.
			Brush b = new SolidBrush(temp);
			e.Graphics.FillRectangle(b, e.Bounds);
			b.Dispose();
        }
    }
}
