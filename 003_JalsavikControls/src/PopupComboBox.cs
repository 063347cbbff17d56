using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalsavik.Controls {
	/// <summary>
	/// this control is to be derived from.
	/// call _SetComboBoxText in the derived class to change the display in the combobox
	/// (it is insufficient to change the text of the combobox, because OnItemDraw is used to owner-paint the text, so this function
	/// changes the text of the internal item #0, so the display is not changed before the next _Draw of that item...
	/// </summary>
	public abstract class PopupComboBox<POPUPBASE> : ComboBox where POPUPBASE : PopupWindowBase {
		protected POPUPBASE _popupWindow;
		/// <summary>
		/// if not null and _text is set it is painted to the left of the text
		/// </summary>
		protected Image _image;

		protected abstract POPUPBASE _ShowPopup();

		/// <summary>
		/// construct me
		/// </summary>
		public PopupComboBox() {
			_image = null;
			DropDownHeight = 1;	// hides the blue marking when focus is pressed (when _hook...() not called.. this might be an internal thing of the .NET framework, though)
			// Owner drawing is what lets OnDrawItem place an image before the text.
			DrawMode = DrawMode.OwnerDrawFixed;
			// Non-editable by default, so Right and Space also open the popup.
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		protected override void OnKeyUp(KeyEventArgs e) {
			base.OnKeyUp(e);
			// the Space and the Right key are the same only in DropDownList style boxes,
			// because in editable boxes the key is needed to go e.g. through a str or proper path name
			if (e.KeyData == Keys.Down || (DropDownStyle == ComboBoxStyle.DropDownList && (e.KeyData == Keys.Right || e.KeyData == Keys.Space))) {
				if (_popupWindow == null || !_popupWindow.Visible) {
					// Open Popup
					_popupWindow = _ShowPopup();
				}
			}
		}

		/// <summary>
		/// The base is not called, so the native list never opens and the arrow toggles the popup.
		/// </summary>
		protected override void OnDropDown(EventArgs e) {
			if (_popupWindow != null && _popupWindow.Visible) {
				// Close Popup
				_popupWindow.ClosePopupSafely();
			} else {
				// Open Popup
				_popupWindow = _ShowPopup();
				// Mono keeps its own (1 px) list open with the mouse captured, so the first click would go there.
				if (Type.GetType("Mono.Runtime") != null) BeginInvoke(new MethodInvoker(delegate { DroppedDown = false; }));
			}
		}

		protected void _SetComboBoxText(string text) {
			if (base.Items.Count == 0) {
				base.Items.Add("");
			}
			// Item 0 is selected first so that the single item is the one drawn.
			this.SelectedIndex = 0;
			// Display of the text in the ComboBox occurs in the ComboBox.TextChanged event handler
			this.Text = text;
			// Put Text into item for Rendering.
			base.Items[0] = text;
		}

		protected void _SetComboBoxText(string text, Image image) {
			// The image is stored before the text changes, so the redraw already uses it. A null
			// image draws text only.
			_image = image;
			_SetComboBoxText(text);
		}

		#region Splitter

		/// <summary>
		/// Redeclared so the designer default matches the constructor and the value is not
		/// serialized.
		/// </summary>
		[DefaultValue(ComboBoxStyle.DropDownList)]
		public new ComboBoxStyle DropDownStyle {
			get { return base.DropDownStyle; }
			set { base.DropDownStyle = value; }
		}

		[DefaultValue(DrawMode.OwnerDrawFixed)]
		public new DrawMode DrawMode {
			get { return base.DrawMode; }
			set { base.DrawMode = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ObjectCollection Items {
			get {
				throw new ProgrammingException("Cannot use Items property here");
			}
			set {
				throw new ProgrammingException("Cannot use Items property here");
			}
		}

		protected override bool ProcessDialogKey(Keys keyData) {
			if (keyData == Keys.Return && DropDownStyle == ComboBoxStyle.DropDown) {
				this.OnValidated(EventArgs.Empty);
				return true;
			} else {
				return base.ProcessDialogKey(keyData);
			}
		}

		#endregion Splitter

		/// <summary>
		/// make the combobox painting routine work for the owner-painting with embedded image possibility
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e) {
			// The base raises the DrawItem event before the custom drawing below.
			base.OnDrawItem(e);
			// Draws the background of an item when the DrawMode property is set to OwnerDrawFixed or OwnerDrawVariable
			e.DrawBackground();
			// Draws the focus rectangle around the bounds of the specified item when the DrawMode property is set to OwnerDrawVariable
			e.DrawFocusRectangle();
			if (_image == null) {
				// Draws Text, not the item at e.Index, so it always shows the current text.
				TextRenderer.DrawText(e.Graphics, this.Text, this.Font, e.Bounds, this.ForeColor,
					TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
			} else {
				Rectangle imageRect, textRect;
				Rectangle r = e.Bounds;
				// The image sits 3 px in and top-aligned, and the text starts at its right edge.
				// With bounds at Left 0 and a 16 px image, the text starts at x 19.
				imageRect = new Rectangle(r.Left + 3, e.Bounds.Top, _image.Width, _image.Height);
				textRect = Rectangle.FromLTRB(imageRect.Right, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
				e.Graphics.DrawImage(_image, imageRect);
				TextRenderer.DrawText(e.Graphics, this.Text, this.Font, textRect, this.ForeColor,
					TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
			}
		}
	}
}
