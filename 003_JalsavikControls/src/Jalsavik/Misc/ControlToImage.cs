/*
 * Renders a control into a new Image, using the method chosen by ControlToImageMethod. It can copy
 * the screen area the control covers, ask the window to print itself, call DrawToBitmap, or call
 * DrawToBitmap and then paint child controls over the result one by one. That last method can
 * blank RichTextBoxes out or redraw them as plain TextBoxes. GetImage dispatches to the chosen
 * method and raises InsideGetImage for the length of the call, and the caller owns the returned
 * image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.WindowsAPI;

namespace Jalsavik.Misc
{
    public static class ControlToImage
    {
        /// <summary>
        /// Set on entry to GetImage and reset in its finally block, so it returns to false even
        /// when rendering throws.
        /// </summary>
        private static bool _insideGetImage;
        /// <summary>
        /// is true during the whole execution of GetImage
        /// </summary>
        public static bool InsideGetImage
        {
            get { return _insideGetImage; }
        }

        /// <summary>
        /// Transform a control to a bitmap.
        /// It is done by copying the screen-content to a bitmap.
        /// Therefore the control must be onscreen.
        /// The ControlToImageMethod must be choosen to match this.
        /// </summary>
        public static Image GetImage(Control ctrl, ControlToImageMethod method)
        {
            _insideGetImage = true;
            try
            {
                switch (method)
                {
                    // Unknown enum values throw ProgrammingException; the finally block still
                    // resets the flag.
                    default:
                        throw new ProgrammingException("Unknown ControlToImageMethod");
                    case ControlToImageMethod.CopyScreen:
                        return _CopyScreen(ctrl);
                    case ControlToImageMethod.PrintControl:
                        return _PrintControl(ctrl);
                    case ControlToImageMethod.DrawControl:
                        return _DrawControl(ctrl);
                    case ControlToImageMethod.DrawControl_AdumbrateRichtTextBoxes:
                    case ControlToImageMethod.DrawControl_EmulateRichtTextBoxes:
                    case ControlToImageMethod.DrawControl_ReproduceRichtTextBoxes:
                        return _DrawControlEx(ctrl, method);

                }
            }
            finally
            {
                _insideGetImage = false;
            }

        }

        /// <summary>
        /// Captures whatever pixels are on screen at the control's screen location, so anything
        /// overlapping the control ends up in the image too.
        /// </summary>
        private static Image _CopyScreen(Control ctrl)
        {
            // Diese Variante funktioniert nicht, da der Screen nur die sichtbaren Pixel liefert.
            // Somit ist gerade ein extern verdecktes Penal bei einem Effekt im Vordergrund...
            Bitmap result = new Bitmap(ctrl.Size.Width, ctrl.Size.Height);
            Graphics graphics = Graphics.FromImage(result);
            graphics.CopyFromScreen(ControlHelper.GetControlScreenLocation(ctrl), new Point(0,0), result.Size);
            graphics.Dispose();
            return result;
        }


        private static Image _PrintControl(Control ctrl)
        {

            if (!OSVersion.IsEqualOrLater(OSVersions.WindowsXP))
                // PrintWindow -> see builtin help for minimum requirements
                return _CopyScreen(ctrl);


            // Reading Handle requires a window; PrintWindow draws it into the bitmap's device
            // context, which is released before the Graphics is disposed.
            IntPtr hwnd = ctrl.Handle;

            Bitmap result = new Bitmap(ctrl.Size.Width, ctrl.Size.Height);
            Graphics graphics = Graphics.FromImage(result);

            // Print ...
            IntPtr hdc = graphics.GetHdc();

            WinAPI.PrintWindow(hwnd, hdc, 0);

            graphics.ReleaseHdc(hdc);
            graphics.Dispose();
            return result;
        }

        private static Image _DrawControl(Control ctrl)
        {
            Bitmap result = new Bitmap(ctrl.Size.Width, ctrl.Size.Height);
            ctrl.DrawToBitmap(result, new Rectangle(0, 0, ctrl.Size.Width, ctrl.Size.Height));
            return result;
        }


        #region Hack for RichTextBoxes (redraw them as TextBoxes)
        static TextBox _textBox;
        /// <summary>
        /// The helper TextBox lives in a static field shared by the recursive overlay pass. It is
        /// created on first need and disposed once the whole image is done.
        /// </summary>
        private static Image _DrawControlEx(Control ctrl, ControlToImageMethod method)
        {
            _textBox = null;
            Image result = _DrawControl(ctrl);
            _DrawControlEx_OverlaySubControls(result, ctrl, method);

            // Destroy TextBox
            if (_textBox != null)
            {
                _textBox.Dispose();
                _textBox = null;
            }

            return result;
        }

        /// <summary>
        /// Recurses into every child. An ordinary child is drawn to its own bitmap, gets its own
        /// children overlaid and is drawn at its position, while a RichTextBox is handled according
        /// to the method.
        /// </summary>
        private static void _DrawControlEx_OverlaySubControls(Image image, Control ctrl, ControlToImageMethod method)
        {
            if (ctrl.Controls.Count == 0)
                return;

            // Overlay the graphics
            Graphics graphics = Graphics.FromImage(image);
            Size ctrlClientLocationOffset = ControlHelper.GetControlClientLocationOffset(ctrl);
            // The client offset turns a child's client-area location into a position in the
            // parent's image, which includes the parent's border. The clip keeps children inside
            // the client area.
            graphics.SetClip(new Rectangle((Point)ctrlClientLocationOffset, ctrl.ClientSize));

            // Walks the children from the last index to the first, so the control at index 0, the
            // front of the z-order, is drawn last and ends up on top.
            for (int n = ctrl.Controls.Count - 1; n >= 0; n--)
            {
                Control child = ctrl.Controls[n];
                Point childLocation = child.Location + ctrlClientLocationOffset;

                RichTextBox rtb = child as RichTextBox;
                if (rtb == null)
                {
                    Image img = _DrawControl(child);
                    _DrawControlEx_OverlaySubControls(img, child, method);
                    graphics.DrawImage(img, childLocation);
                    img.Dispose();
                }
                else
                    switch (method)
                    {
                        case ControlToImageMethod.DrawControl_AdumbrateRichtTextBoxes:
                            {
                                Brush brush = new SolidBrush(rtb.BackColor);
                                graphics.FillRectangle(brush, new Rectangle(childLocation, child.Size));
                                brush.Dispose();
                            }
                            break;
                        // Copies size, text and colours into a multiline TextBox and draws that
                        // instead, so the text shows without rich formatting.
                        case ControlToImageMethod.DrawControl_EmulateRichtTextBoxes:
                            {
                                if (_textBox == null)
                                {
                                    _textBox = new TextBox();
                                    _textBox.Multiline = true;
                                }
                                _textBox.Size = rtb.Size;
                                _textBox.Text = rtb.Text;
                                _textBox.BackColor = rtb.BackColor;
                                _textBox.ForeColor = rtb.ForeColor;
                                Image img = _DrawControl(_textBox);
                                graphics.DrawImage(img, childLocation);
                                img.Dispose();
                            }
                            break;
                        case ControlToImageMethod.DrawControl_ReproduceRichtTextBoxes:
                            throw new ProgrammingException(new NotImplementedException());
                        default:
                            throw new ProgrammingException("Unsupported ControlToImageMethod");
                    }
            }
            graphics.Dispose();
        }
        #endregion 
    }
}
