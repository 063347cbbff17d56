using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace Jalsavik.Controls
{
    /// <summary>
    /// TextBox control intended for entering of hexadecimal values
    /// </summary>
    public class HexTextBox : TextBox
    {
        #region "Variables"

        /// <summary>
        /// Internal value
        /// </summary>
        private uint _value;

        /// <summary>
        /// Internal byte count
        /// </summary>
        private int _byteCount;

        /// <summary>
        /// Should the text be converted to uppercase characters
        /// </summary>
        private bool _upperCase;

        #endregion

        #region "Functions"

        /// <summary>
        /// Constructor
        /// </summary>
        public HexTextBox()
        {
            // ByteCount is set before Value so the first text is padded to the right width. Four
            // bytes give eight digits.
            ByteCount = 4;
            Value = 0;
            _upperCase = true;
        }

        #endregion

        #region "Props"

        /// <summary>
        /// Numeric Value
        /// </summary>
        [System.ComponentModel.Category("HexTextBox"),
        System.ComponentModel.DefaultValue(typeof(uint), "0")]
        public uint Value
        {
            get
            {
                // The current text is parsed first, so typed input is picked up even before
                // validation. Text that does not parse is replaced with the last valid value.
                _CheckText(this.Text);
                return _value;
            }
            set
            {
                _value = value;
                _SetText();
            }
        }

        /// <summary>
        /// How many bytes can be entered
        /// </summary>
        [System.ComponentModel.Category("HexTextBox"),
        System.ComponentModel.DefaultValue(4)]
        public int ByteCount
        {
            get
            {
                return _byteCount;
            }
            set
            {
                // Clamped to 1..4 because a uint holds four bytes, so 6 becomes 4 and 0 becomes 1.
                // The text is then parsed again so it is masked and padded to the new width.
                _byteCount = Math.Max(Math.Min(value, 4), 1);
                _CheckText(this.Text);
            }
        }

        /// <summary>
        /// If the text should be converted to uppercase characters or lowercase characters
        /// </summary>
        [System.ComponentModel.DefaultValue(true),
        System.ComponentModel.Category("HexTextBox")]
        public bool UpperCase
        {
            get
            {
                return _upperCase;
            }
            set
            {
                _upperCase = value;
                _SetText();
            }
        }

        /// <summary>
        /// Internal function to convert the text from _value
        /// </summary>
        private void _SetText()
        {
            if (_upperCase)
                base.Text = _value.ToString(string.Format("X{0}", _byteCount * 2));
            else
                base.Text = _value.ToString(string.Format("x{0}", _byteCount * 2));
        }

        /// <summary>
        /// Internal function to convert the text into _value
        /// </summary>
        /// <param name="text">current text</param>
        private void _CheckText(string text)
        {
            uint val;

            // HexNumber accepts surrounding white space but no "0x" prefix. Empty text or more
            // than eight digits fails, and the old value then stays.
            if (uint.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out val))
            {
                switch (_byteCount)
                {
                    // Keeps only the low-order bytes, so "12345" with two bytes becomes 0x2345.
                    // Four bytes need no mask.
                    case 1: val &= 0xFF; break;
                    case 2: val &= 0xFFFF; break;
                    case 3: val &= 0xFFFFFF; break;
                }
                this.Value = val;
            }

            // After a failed parse this restores the text from the last valid value.
            _SetText();
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden),
        System.ComponentModel.Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Assigned text is parsed rather than stored. Text that does not parse leaves the
                // last valid value on display.
                _CheckText(value);
            }
        }

        #endregion

        #region "Events"

        /// <summary>
        /// Limit characters to Hex characters only
        /// </summary>
        /// <param name="e">event</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (Char.IsControl(e.KeyChar))
                return;

            if (Char.IsDigit(e.KeyChar))
                return;

            // Only 0-9, a-f, A-F and control keys such as Backspace are let through. Pasted text
            // is not filtered here and is normalised at validation.
            if ((e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
            { }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Check text before leaving the control
        /// </summary>
        /// <param name="e">event</param>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // The text is normalised before the base raises Validating, so handlers see the parsed
            // value.
            _CheckText(Text);
            base.OnValidating(e);
        }

        #endregion
    }
}
