using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Jalsavik.Controls {
	/// <summary>
	/// make a combobox like the findAll, replaceAll combobx in the Find/Replace Window,
	/// where favorites can be put in a popup window on the keydown (or when button is clicked)
	/// </summary>
	public abstract class PopupToolstripComboBox<POPUPBASE> : ToolStripComboBox where POPUPBASE : PopupWindowBase {
		protected POPUPBASE _popupWindow;

		public PopupToolstripComboBox() {
			// A one-pixel list hides the native drop-down, so the popup takes its place.
			DropDownHeight = 1;
		}

		protected abstract POPUPBASE _ShowPopup();

		protected override void OnKeyUp(KeyEventArgs e) {
			base.OnKeyUp(e);
			// Right and Space open the popup only in DropDownList style, because an editable box
			// needs those keys for typing.
			if (e.KeyData == Keys.Down || (DropDownStyle == ComboBoxStyle.DropDownList && (e.KeyData == Keys.Right || e.KeyData == Keys.Space))) {
				if (_popupWindow == null || !_popupWindow.Visible) {
					// Open Popup
					_popupWindow = _ShowPopup();
				}
			}
		}

		protected override void OnDropDown(EventArgs e) {
			// The base is not called, so the drop-down arrow only toggles the popup.
			if (_popupWindow != null && _popupWindow.Visible) {
				// Close Popup
				_popupWindow.ClosePopupSafely();
			} else {
				// Open Popup
				_popupWindow = _ShowPopup();
			}
		}

		/// <summary>
		/// The single item 0 holds the shown text and is created if the list is empty.
		/// </summary>
		protected void _SetComboBoxText(string text) {
			if (base.Items.Count == 0) {
				base.Items.Add("");
			}
			SelectedIndex = 0;

			// Put Text into item for Splitter
			base.Items[0] = text;

			// Display of the text in the ComboBox occurs in the ComboBox.TextChanged event handler
			this.Text = text;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ComboBox.ObjectCollection Items {
			get {
				throw new ProgrammingException("Cannot use Items property here");
			}
			set {
				throw new ProgrammingException("Cannot use Items property here");
			}
		}

		protected override bool ProcessDialogKey(Keys keyData) {
			// Return in an editable box raises Validated and is consumed here.
			if (keyData == Keys.Return && DropDownStyle == ComboBoxStyle.DropDown) {
				this.OnValidated(new EventArgs());
				return true;
			} else {
				return base.ProcessDialogKey(keyData);
			}
		}
	}
}
