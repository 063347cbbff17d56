/*
 * Lets a property grid edit a condition string through a text box in condition-builder mode.
 * ShapeTextBoxConditionString wraps a single Text field and converts implicitly to and from
 * string. The type converter maps it to and from plain text for display. The UI type editor opens
 * a drop-down popup holding a ShapeTextBox, copies Text into it, calls ShowPopupBlocking, then
 * copies the edited text back into the same instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    [TypeConverter(typeof (ShapeTextBoxConditionStringTypeConverter))]
    [Editor(typeof (ShapeTextBoxConditionStringUITypeEditor), typeof (UITypeEditor))]
    public class ShapeTextBoxConditionString
    {
        /// <summary>
        /// Holds the wrapped condition text; it may be null, because both the parameterless
        /// constructor and a null conversion leave it unset.
        /// </summary>
        public string Text;

        public ShapeTextBoxConditionString()
            : this(null)
        {
        }

        public ShapeTextBoxConditionString(string text)
        {
            Text = text;
        }

        public static implicit operator ShapeTextBoxConditionString(string text)
        {
            return new ShapeTextBoxConditionString(text);
        }

        /// <summary>
        /// Reads Text from the argument, so the instance being converted must not be null.
        /// </summary>
        public static implicit operator string(ShapeTextBoxConditionString stbString)
        {
            return stbString.Text;
        }
    }

    public class ShapeTextBoxConditionStringTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof (string))
                return true;
            else
                return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                                           object value)
        {
            // A null value yields a wrapper whose Text is null, not a null result.
            if (value == null)
                return new ShapeTextBoxConditionString();

            if (value is string)
                return new ShapeTextBoxConditionString((string)value);
            else
                return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof (string))
                return true;
            else
                return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                                         object value, Type destinationType)
        {
            // Only wrapper-to-string conversions are handled here; every other combination falls
            // back to the base TypeConverter.
            if (value is ShapeTextBoxConditionString && destinationType == typeof (string))
                return ((ShapeTextBoxConditionString)value).Text;
            else
                return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    public class ShapeTextBoxConditionStringUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Edits in place: the popup's text box is seeded from Text, and its text is copied back
        /// into the same wrapper once ShowPopupBlocking returns, which is why the original object
        /// is returned. A value of any other type is returned untouched.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (value is ShapeTextBoxConditionString)
            {
                ShapeTextBoxConditionString stbString = (ShapeTextBoxConditionString)value;

                ShapeTextBoxStringPopup popup = new ShapeTextBoxStringPopup();
                popup.uxSTB.Mode = ShapeTextBoxMode.ConditionBuilder;
                popup.uxSTB.Text = stbString.Text;

                popup.ShowPopupBlocking(stbString);

                stbString.Text = popup.uxSTB.Text;
            }

            return value;
        }
    }

    internal class ShapeTextBoxStringPopup : PopupWindowBase
    {
        private IContainer components;
        public ShapeTextBox uxSTB;

        public ShapeTextBoxStringPopup()
        {
            InitializeComponent();
        }

        public void ShowPopupBlocking(ShapeTextBoxConditionString stbString)
        {
            // Anchors the popup to the first open form, so at least one form must be open; the X
            // coordinate is moved one popup width to the left of the mouse pointer.
            ShowPopup(Application.OpenForms[0], new Point(Control.MousePosition.X - base.Width, Control.MousePosition.Y));
            WaitForPopupCloses();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uxSTB = new ShapeTextBox();
            ((ISupportInitialize)this.uxSTB).BeginInit();
            this.SuspendLayout();
            // 
            // uxSTB
            // 
            this.uxSTB.DetectProperties = true;
            this.uxSTB.Location = new Point(9, 9);
            this.uxSTB.Margin = new Padding(0);
            this.uxSTB.Name = "uxSTB";
            this.uxSTB.Size = new Size(254, 21);
            this.uxSTB.TabIndex = 0;
            // 
            // ShapeTextBoxStringPopup
            // 
            this.BackColor = SystemColors.HotTrack;
            this.ClientSize = new Size(272, 41);
            this.Controls.Add(this.uxSTB);
            this.Name = "ShapeTextBoxStringPopup";
            ((ISupportInitialize)this.uxSTB).EndInit();
            this.ResumeLayout(false);
        }
    }
}
