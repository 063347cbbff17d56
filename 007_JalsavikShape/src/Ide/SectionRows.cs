using System;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Lays out the plain "label: field" rows of the sub-sections that have no designer file.</summary>
    internal static class SectionRows
    {
        /// <summary>A panel docked at the top of its section; its height follows the rows (see <see cref="Fit"/>).</summary>
        public static IyPanel Panel(string name, string text, Image header)
        {
            return new IyPanel { Name = name, Text = text, HeaderImage = header, Dock = DockStyle.Top, Size = new Size(400, 100) };
        }

        /// <summary>Adds the control (named) with its label (none: the control starts at the label's place); returns the top of the next row.</summary>
        public static int Add(IyPanel panel, int y, string label, Control control, string name)
        {
            control.Name = name;
            if (label != null)
                panel.Panel.Controls.Add(new Label { Text = label, AutoSize = true, Location = new Point(10, y + 3) });
            control.Location = new Point(label == null ? 10 : 130, y);
            if (control is CheckBox || control is RadioButton)
                ((ButtonBase)control).AutoSize = true;
            else
            {
                control.Size = new Size(250, 21);
                control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
            panel.Panel.Controls.Add(control);
            return y + 27;
        }

        /// <summary>Sets the panel's height to hold the rows up to y.</summary>
        public static void Fit(IyPanel panel, int y)
        {
            panel.Size = new Size(panel.Width, y + 45);
        }

        /// <summary>A drop-down list of the values of an enum (SelectedItem is the value).</summary>
        public static ComboBox EnumCombo(Type enumType)
        {
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (object value in Enum.GetValues(enumType))
                box.Items.Add(value);
            return box;
        }
    }
}
