using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Jalsavik.WindowsAPI;

namespace Jalsavik.Controls
{
	/// <summary>
	/// This provides a TextBox where hotkeys can be entered and get
	/// a text representation.
	/// </summary>
	public class HotKeyInputBox : TextBox
	{
		private bool _ctrl;
		private bool _alt;
		private bool _shift;
		/// <summary>
		/// Null means no shortcut is set. The text then previews the modifiers being held, or the
		/// "None" text.
		/// </summary>
		private HotKeyShortCut _shortCut;

		/// <summary>
		/// This indicates if a shortcut was entered.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(
			DesignerSerializationVisibility.Hidden)]
		public HotKeyShortCut ShortCut
		{
			get { return _shortCut; }
			set
			{
				_shortCut = value;
				// Setting this from code updates the text but never raises ShortCutChanged. Only
				// keyboard entry through _SetShortCut raises it.
				_SetText();
			}
		}

		/// <summary>
		/// Raised when the entered short cut changed.
		/// </summary>
		public event VoidHandler ShortCutChanged;

		/// <summary>
		/// Raises the ShortCutChanged event.
		/// </summary>
		protected void OnShortCutChanged()
		{
			if (ShortCutChanged != null)
			{
				ShortCutChanged();
			}
		}

		private void _SetShortCut(HotKeyShortCut shortCut)
		{
			// HotKeyShortCut does not override equality, so this compares references. Every new
			// key press counts as a change, even when it repeats the same combination.
			if (shortCut != _shortCut)
			{
				_shortCut = shortCut;
				_SetText();
				OnShortCutChanged();
			}
		}

		private List<Keys> _neededControlKeyFlagsList = new List<Keys>();
		/// <summary>
		/// two keys, i.e. Ctrl + End in a keybox
		/// for example, you must setup the correct order here
		/// i suggest tho use an list based on the prefix, for example
		/// prefix.Control, prefix.Alt, prefix.Shift
		/// </summary>
		[Browsable(true)]
		[Category("HotKeyInputBox")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<Keys> NeededControlKeyFlagsList
		{
			set { _neededControlKeyFlagsList = value; }
			get { return _neededControlKeyFlagsList; }
		}

		/// <summary>
		/// Constructs a new HotKeyInputBox.
		/// </summary>
		public HotKeyInputBox()
		{
			_ctrl = false;
			_alt = false;
			_shift = false;
			_shortCut = null;

			_SetText();
		}

		private void _GetKeyState(Keys keyData)
		{
			_ctrl = (keyData & Keys.Control) != 0;
			_alt = (keyData & Keys.Alt) != 0;
			_shift = (keyData & Keys.Shift) != 0;
		}

		/// <exclude/>
		protected override bool ProcessCmdKey(
			ref Message msg, Keys keyData)
		{
			_GetKeyState(keyData);

			Keys code = keyData & Keys.KeyCode;

			// Pressing a modifier on its own only refreshes the preview text and records no
			// shortcut.
			switch (code)
			{
			case Keys.ControlKey:
			case Keys.Menu:
			case Keys.ShiftKey:
				_SetText();
				break;

			// Delete clears the shortcut, so Delete itself can never be recorded.
			case Keys.Delete:
				_SetShortCut(null);
				break;

			default:
				// If the pressed modifiers contain any listed flag combination, they are kept.
				// Otherwise the first entry's modifiers replace them. For example, with the list
				// {Control}, pressing End alone records Ctrl+End.
				if (_neededControlKeyFlagsList.Count > 0)
				{
					bool shortCutFound = false;
					foreach (Keys keys in _neededControlKeyFlagsList)
					{
						if ((keyData & keys) == keys)
						{
							_SetShortCut(
								new HotKeyShortCut(_ctrl, _alt, _shift, code));
							shortCutFound = true;
							break;
						}
					}
					if (shortCutFound == false)
					{
						// Overwrites _ctrl, _alt and _shift with the flags of the first entry.
						_GetKeyState(_neededControlKeyFlagsList[0]);
						_SetShortCut(
							new HotKeyShortCut(_ctrl, _alt, _shift, code));
					}
				}
				else
				{
					_SetShortCut(
						new HotKeyShortCut(_ctrl, _alt, _shift, code));
				}
				break;
			}

			// Reports every key as handled, so none reaches the text box's own key handling.
			return true;
		}

		/// <exclude/>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);

			// Refreshes the preview on release so that modifiers that are no longer held drop out
			// of the text.
			_GetKeyState(e.KeyData);
			_SetText();
		}

		private void _SetText()
		{
			// At design time the text is never generated.
			if (DesignTime.InDesignTime)
			{
				return;
			}

            StringBuilder sb = new StringBuilder();
			if (_shortCut == null)
			{
				if (_ctrl)
				{
					sb.Append(
						WinAPIHelper.Keyboard.GetKeyName(Keys.ControlKey));
					sb.Append(" ");
					sb.Append(new LocString("HotKeyInputBox.Separator"));
					sb.Append(" ");
				}

				if (_alt)
				{
					sb.Append(
						WinAPIHelper.Keyboard.GetKeyName(Keys.Menu));
					sb.Append(" ");
					sb.Append(new LocString("HotKeyInputBox.Separator"));
					sb.Append(" ");
				}

				if (_shift)
				{
					sb.Append(
						WinAPIHelper.Keyboard.GetKeyName(Keys.ShiftKey));
					sb.Append(" ");
					sb.Append(new LocString("HotKeyInputBox.Separator"));
					sb.Append(" ");
				}

				if (sb.Length == 0)
				{
					sb.Append(new LocString("HotKeyInputBox.None"));
				}

				Text = sb.ToString();
				return;
			}

			if (_shortCut.Ctrl)
			{
				sb.Append(
					WinAPIHelper.Keyboard.GetKeyName(Keys.ControlKey));
				sb.Append(" ");
				sb.Append(new LocString("HotKeyInputBox.Separator"));
				sb.Append(" ");
			}

			if (_shortCut.Alt)
			{
				sb.Append(
					WinAPIHelper.Keyboard.GetKeyName(Keys.Menu));
				sb.Append(" ");
				sb.Append(new LocString("HotKeyInputBox.Separator"));
				sb.Append(" ");
			}

			if (_shortCut.Shift)
			{
				sb.Append(
					WinAPIHelper.Keyboard.GetKeyName(Keys.ShiftKey));
				sb.Append(" ");
				sb.Append(new LocString("HotKeyInputBox.Separator"));
				sb.Append(" ");
			}

			string key = WinAPIHelper.Keyboard.GetKeyName(_shortCut.Key);
			sb.Append(key);

            Text = sb.ToString();
		}

		/// <summary>
		/// Stores information about a short cut.
		/// </summary>
		public class HotKeyShortCut
		{
			private bool _ctrl;
			/// <summary>
			/// true if Alt is set.
			/// </summary>
			public bool _alt;
			/// <summary>
			/// true if shift is set.
			/// </summary>
			public bool _shift;
			/// <summary>
			/// the key
			/// </summary>
			public Keys _key;

			/// <summary>
			/// true if Ctrl is set.
			/// </summary>
			public bool Ctrl
			{
				get { return _ctrl; }
			}

			/// <summary>
			/// true if Alt is set.
			/// </summary>
			public bool Alt
			{
				get { return _alt; }
			}

			/// <summary>
			/// true if shift is set.
			/// </summary>
			public bool Shift
			{
				get { return _shift; }
			}

			/// <summary>
			/// the key
			/// </summary>
			public Keys Key
			{
				get { return _key; }
			}

			/// <summary>
			/// Constructs a new HotKeyShortCut.
			/// </summary>
			/// <param name="ctrl">true for ctrl.</param>
			/// <param name="alt">true for alt.</param>
			/// <param name="shift">true for shift.</param>
			/// <param name="key">the key.</param>
			public HotKeyShortCut(bool ctrl, bool alt, bool shift, Keys key)
			{
				_ctrl = ctrl;
				_alt = alt;
				_shift = shift;
				_key = key;
			}

			/// <summary>
			/// Constructs a new HotKeyShortCut.
			/// </summary>
			/// <param name="wix">a WiX representation.</param>
			public HotKeyShortCut(int wix)
			{
				// In the WiX layout the low byte holds the key code, 0x100 is Shift, 0x200 is Ctrl
				// and 0x400 is Alt. For example, Ctrl+Shift+A (key 0x41) is 0x341.
				_shift = (wix & 0x0100) != 0;
				_ctrl = (wix & 0x0200) != 0;
				_alt = (wix & 0x0400) != 0;
				_key = (Keys)(wix & 0xFF);
			}

			/// <summary>
			/// Converts a HotKeyShortCut to a WiX representation.
			/// </summary>
			/// <returns></returns>
			public int ToWiX()
			{
				// Only the low eight bits of Key are kept, so higher key codes and any modifier
				// flags inside Key are lost.
				int ret = ((int)Key) & 0xFF;
				if (_shift)
                {
					ret |= 0x0100;
				}

				if (_ctrl) 
				{
					ret |= 0x0200;
				}

				if (_alt)
				{
					ret |= 0x0400;
				}

				return ret;
			}
		}
	}
}
