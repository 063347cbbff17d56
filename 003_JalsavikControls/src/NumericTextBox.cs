using System;
using System.Linq;
using System.Windows.Forms;

namespace Jalsavik.Controls
{
    /// <summary>
    /// TextBox control intended for entering of numeric values
    /// </summary>
    public class NumericTextBox : TextBox
    {
        #region "Variables"

        /// <summary>
        /// Internal value
        /// </summary>
        private int _value;

        /// <summary>
        /// Internal minimum value
        /// </summary>
        private int _minValue;

        /// <summary>
        /// Internal maximum value
        /// </summary>
        private int _maxValue;

        #endregion

        #region "Functions"

        /// <summary>
        /// Constructor
        /// </summary>
        public NumericTextBox()
        {
            // The bounds are set before Value so the first clamp uses the full int range.
            _minValue = int.MinValue;
            _maxValue = int.MaxValue;
            Value = 0;
        }

        #endregion

        #region "Props"

        /// <summary>
        /// Numeric Value
        /// </summary>
        [System.ComponentModel.DefaultValue(0),
        System.ComponentModel.Category("NumericTextBox")]
        public int Value
        {
            get
            {
                _CheckText(Text);
                return _value;
            }
            set
            {
                // Example with bounds 0..100: 250 becomes 100 and -5 becomes 0. If MinValue
                // exceeds MaxValue, the result is always MinValue.
                _value = Math.Max(Math.Min(value, _maxValue), _minValue);
                _SetText();
            }
        }

        /// <summary>
        /// Minimum numeric Value
        /// </summary>
        [System.ComponentModel.DefaultValue(int.MinValue),
        System.ComponentModel.Category("NumericTextBox")]
        public int MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                // The current value is not clamped again here. That happens on the next read of
                // Value, Text assignment or validation.
                _minValue = value;
            }
        }

        /// <summary>
        /// Maximum numeric Value
        /// </summary>
        [System.ComponentModel.DefaultValue(int.MaxValue),
        System.ComponentModel.Category("NumericTextBox")]
        public int MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                // Like MinValue, this takes effect on the next parse.
                _maxValue = value;
            }
        }

        /// <summary>
        /// Internal function for converting _value into text
        /// </summary>
        private void _SetText()
        {
            base.Text = _value.ToString();
        }

        /// <summary>
        /// Internal function to convert text back into _value
        /// </summary>
        /// <param name="text">current text</param>
        private void _CheckText(string text)
        {
            int val;
            // Parses with the current culture and allows surrounding white space and a leading
            // sign. Empty text or a lone "-" fails, and the previous value is restored.
            if (int.TryParse(text, out val))
                this.Value = val;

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
                _CheckText(value);
            }
        }

        #endregion

        #region "Events"

        /// <summary>
        /// Limit characters to digits only
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (char.IsControl(e.KeyChar))
                return;

            // '-' is accepted at any position. A misplaced sign fails to parse and is reverted at
            // validation.
            if (char.IsDigit(e.KeyChar) || e.KeyChar == '-')
                return;

            e.Handled = true;
        }

        /// <summary>
        /// Check text before leaving the control
        /// </summary>
        /// <param name="e">event</param>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // The text is normalised before the base raises Validating, so handlers see the
            // clamped value.
            _CheckText(Text);
            base.OnValidating(e);
        }

        #endregion
    }
}
