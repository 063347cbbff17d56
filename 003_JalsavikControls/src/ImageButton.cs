/*
 * Control that draws only a centred image. It switches to a brightness-adjusted copy while the
 * mouse is over it and shifts the image one pixel down and right while a mouse button is pressed.
 * The mouse overrides set two flags and invalidate, and OnPaint reads those flags to choose the
 * image and its position.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Misc;

namespace Jalsavik.Controls
{
    public class ImageButton : Control
    {
        Image _image;
        Image _imageHover;
        bool _mouseHover;
        bool _mouseDown;

        /// <summary>
        /// The image to display on the button (will be shown with adjusted
        /// brightness if the mouse hovers the button)
        /// </summary>
        public Image Image
        {
            get { return _image; }
            set
            {
                // The hover copy is built once per new image here, not on each paint, and setting
                // null clears both images.
                if (_image != value)
                {
                    _image = value;

                    // Reset image for 'hover' state
                    _imageHover = _image != null
                        ? ImageHelper.AdjustBrightness(_image, 0.5f)
                        : null;

                    Invalidate();
                }
            }
        }

        public ImageButton()
        {
            DoubleBuffered = false;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Use transparent (not layered, to fix problems with Clear-Type)
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20; // transparent
                return cp;
            }
        }

        /// <summary>
        /// Left empty so no background is drawn; with the extended style set in CreateParams,
        /// whatever lies behind the control stays visible around the image.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // We only draw the image, no background!
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            _mouseHover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouseHover = false;
            // Leaving also clears the pressed state, so the image does not stay shifted when the
            // button is released outside the control.
            _mouseDown = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _mouseDown = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _mouseDown = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_image == null)
                return;

            // Centres the image: a 40x30 control with a 24x24 image draws it at (8, 3). The hover
            // copy is drawn at the original image's size.
            Point location = new Point(
                (Width - _image.Width) / 2,
                (Height - _image.Height) / 2);

            if (_mouseDown)
                location.Offset(1, 1);

            e.Graphics.DrawImage(_mouseHover ? _imageHover : _image,
                new Rectangle(location, _image.Size));
        }
    }
}
