/*
 * A small clickable control meant to sit beside a RichTextBoxEx and look like part of it.
 * Assigning a box sets the box's ExtendRichTextBoxEx flag. On every background paint the control
 * copies the box's Enabled state, back color and height, then draws the text-box visual style so
 * both look joined. Mouse enter, leave, down and up update two flags and invalidate. Paint then
 * highlights the content area from those flags and draws the optional Image at the left, centered
 * vertically.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace Jalsavik.Controls {
	public class RichTextBoxExExtender : Control {
		private bool _mouseHover;
		private bool _mouseDown;
		private RichTextBoxEx _assignedRichTextBoxEx;
		private Image _image;

		public RichTextBoxExExtender() {
			base.SetStyle(ControlStyles.Selectable, false);
			this.Cursor = Cursors.Hand;
		}

		#region RichTextBoxEx

		[Category("ControlSizeGrip")]
		[DefaultValue(null)]
		public Control AssignedRichTextBoxEx {
			get { return _assignedRichTextBoxEx; }
			// The previously assigned box gets ExtendRichTextBoxEx cleared before the switch; a
			// value that is not a RichTextBoxEx leaves the extender unassigned, because the cast
			// yields null.
			set {
				if (_assignedRichTextBoxEx != value) {
					if (_assignedRichTextBoxEx != null) {
						_assignedRichTextBoxEx.ExtendRichTextBoxEx = false;
					}
					_assignedRichTextBoxEx = value as RichTextBoxEx;
					this._CopyValuesFromAssignedRichTextBoxEx();
				}
			}
		}

		#region Appearance

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image Image {
			get { return _image; }
			set {
				if (_image != value) {
					_image = value;
					Invalidate();
				}
			}
		}

		#endregion

		/// <summary>
		/// Does nothing when no box is assigned; otherwise only the height follows the box, while
		/// the width stays as set.
		/// </summary>
		private void _CopyValuesFromAssignedRichTextBoxEx() {
			if (_assignedRichTextBoxEx == null) {
				return;
			}

			_assignedRichTextBoxEx.ExtendRichTextBoxEx = true;

			Enabled = _assignedRichTextBoxEx.Enabled;
			BackColor = _assignedRichTextBoxEx.BackColor;
			Size = new Size(Size.Width, _assignedRichTextBoxEx.Height);
		}

		#endregion

		#region Default

		protected override Size DefaultSize {
			get { return new Size(18, 21); }
		}

		#endregion

		#region Methods to Invalidate the control's visual appearance

		protected override void OnMouseEnter(EventArgs e) {
			base.OnMouseEnter(e);

			this._mouseHover = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);

			this._mouseHover = false;
			this._mouseDown = false;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);

			this._mouseDown = true;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);

			this._mouseDown = false;
			Invalidate();
		}

		#endregion

		#region Visual Styles (Themes)

		private bool _RenderWithVisualStyles {
			get {
				// The control will only use the visual styles, if they are enabled.
				return (Application.RenderWithVisualStyles && VisualStyleRenderer.IsSupported);
			}
		}

		private VisualStyleRenderer _GetCorrectVisualStyleRenderer() {
			if (_RenderWithVisualStyles == false) {
				return null;
			}

			VisualStyleElement ve = VisualStyleElement.TextBox.TextEdit.Normal;

			if (this.Enabled == false) {
				ve = VisualStyleElement.TextBox.TextEdit.Disabled;
			}

			return new VisualStyleRenderer(ve);
		}

		#endregion

		protected override void OnPaintBackground(PaintEventArgs e) {
			if (this.AssignedRichTextBoxEx == null) {
				base.OnPaintBackground(e);
				return;
			}

			// Runs before each paint so the extender follows later changes to the box's state,
			// color and height.
			this._CopyValuesFromAssignedRichTextBoxEx();

			Rectangle bounds = new Rectangle(0, 0, Width, Height);

			// First draw background color
			Brush bgBrush = new SolidBrush(BackColor);
			e.Graphics.FillRectangle(bgBrush, bounds);
			bgBrush.Dispose();

			// Second draw background visual style
			VisualStyleRenderer vsr = _GetCorrectVisualStyleRenderer();

			if (vsr != null) {
				// Check if background is transparent
				if (vsr.IsBackgroundPartiallyTransparent()) {
					// If has transparent area so paint the control's parent
					vsr.DrawParentBackground(e.Graphics, bounds, this);
				}

				// Fix offset pos and paint a background like RichTextBox
				bounds.X -= 10;
				// Together with moving X 10 pixels left, this keeps the right edge in place while
				// the style's left border falls outside the control, so no border shows between
				// the box and the extender.
				bounds.Width += 10;
				vsr.DrawBackground(e.Graphics, bounds);
			}

			// Measure the area which is used to draw the hilight color later
			Rectangle contentBounds = Rectangle.Empty;

			if (vsr == null) {
				contentBounds = this.ClientRectangle;
			} else {
				contentBounds = vsr.GetBackgroundContentRectangle(e.Graphics, bounds);
			}

			// Hilightning if mouse hovers or clicks down at control, use XOR logic
			if (this._mouseHover ^ this._mouseDown) {
				// Drawn only when exactly one flag is set: hovering alone gives the highlight,
				// while hovering and pressed together give none, which reads as the pressed state.
				e.Graphics.FillRectangle(SystemBrushes.HotTrack, contentBounds);
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			// Clears the background and calls OnPaintBackground()
			base.OnPaint(e);

			if (_image != null) {
				// Centers the image vertically with integer division: Height 21 and a 16-pixel
				// image give y = 2.
				Rectangle rect = new Rectangle(0, (Height - _image.Height) / 2, _image.Width, _image.Height);
				e.Graphics.DrawImage(_image, rect);
			}
		}
	}
}
