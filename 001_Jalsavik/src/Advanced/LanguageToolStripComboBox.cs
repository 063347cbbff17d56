using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Jalsavik.Controls;
using static Jalsavik.Controls.LanguageComboBox;

namespace Jalsavik.Advanced
{
    /// <summary>
    /// A ToolStrip DropDown Button with a DropDown that behaves like a LanguageComboBox.
    /// </summary>
    public class LanguageToolStripComboBox : ToolStripDropDownButton
    {
        // languages
        private DisplayStyles _displayStyle = DisplayStyles.NETFrameworkLanguage;
        private CultureInfo _defaultLanguage;
        private List<CultureInfo> _customCultureList = new List<CultureInfo>();

        /// <summary>
        /// This CustomCulture will be displayed with its IetfLanguageTag
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CultureInfo DefaultLanguage
        {
            get { return _defaultLanguage; }
            set { _defaultLanguage = value; }
        }

        /// <summary>
        /// Gets or sets the possible Languages for this LanguageComboBox
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<CultureInfo> CustomCultureList
        {
            get { return _customCultureList; }
            // Must not be null: the drop-down enumerates this list each time it opens.
            set { _customCultureList = value; }
        }

        /// <summary>
        /// Gets or sets the TextDisplayStyle
        /// </summary>
        [DefaultValue(DisplayStyles.NETFrameworkLanguage)]
        [Category("LanguageComboBox")]
        [Description("The display style of the language name text.")]
        public DisplayStyles TextDisplayStyle
        {
            get { return _displayStyle; }
            set { _displayStyle = value; }
        }

        /// <summary>
        /// Gets or sets the CultureInfo for the selected language.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CultureInfo SelectedLanguage
        {
            // Null whenever Tag holds anything other than a CultureInfo, including before any
            // selection.
            get { return Tag as CultureInfo; }
            set
            {
                // Value must not be null, because _GetText reads its name properties. Text and
                // Image are computed once here, so later changes to TextDisplayStyle or
                // DefaultLanguage show only after the next selection.
                Tag = value;
                Text = _GetText(value);
                Image = FlagManager.GetFlagForCultureInfo(value);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LanguageToolStripComboBox()
        {
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            DropDownOpening += new EventHandler(LanguageToolStripDropDownButton_DropDownOpening);
            Text = "No language selected";
        }

        // As we cannot provide our ContextStrip in the constructor like you can do in the 
        // LanguageComboBox, we do it here when the dropdown will be opened. Still better
        // than opening and closing every time the CultureList will be changed
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1801:ReviewUnusedParameters", MessageId = "e")]
        private void LanguageToolStripDropDownButton_DropDownOpening(object sender, EventArgs e)
        {
            // The items are rebuilt from scratch on every opening, so list changes made while the
            // drop-down is closed appear at the next opening.
            DropDownItems.Clear();

            foreach (CultureInfo ci in _customCultureList)
            {
                DropDownItems.Add(_CreateToolStripItem(ci));
            }
        }

        // Creates a new ToolStripItm
        private ToolStripItem _CreateToolStripItem(CultureInfo ci)
        {
            ToolStripButton btn = new ToolStripButton();
            btn.Tag = ci;
            btn.Text = _GetText(ci);
            if (!ci.IsNeutralCulture)
            {
                btn.Image = FlagManager.GetFlagForCultureInfo(ci);
            }
            btn.Click += new EventHandler(button_Click);

            return btn;
        }

        /// <summary>
        /// Event: A language was selected
        /// </summary>
        public event LanguageSelectedHandler LanguageSelected;

        /// <summary>
        /// Raises the LanguageSelected Event
        /// </summary>
        public void OnLanguageSelected(CultureInfo selectedLanguage)
        {
            if (LanguageSelected != null)
            {
                LanguageSelected(selectedLanguage);
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            // The cast relies on _CreateToolStripItem storing the culture in the button's Tag.
            CultureInfo ci = (CultureInfo)((ToolStripButton)sender).Tag;
            // The selection is set before the event is raised, so handlers reading
            // SelectedLanguage see the new choice.
            SelectedLanguage = ci;
            OnLanguageSelected(ci);
        }

        // Gets Text for given Language
        private string _GetText(CultureInfo ci)
        {
            // The == comparison matches by reference, so the default marker is added only for the
            // same instance assigned to DefaultLanguage.
            string defaultText = (ci == _defaultLanguage) ? " " + (string)new LocString("LanguageToolStripComboBox.DefaultLanguage") : "";
            switch (_displayStyle)
            {
                case DisplayStyles.NETFrameworkLanguage:
                    return ci.DisplayName + defaultText;
                case DisplayStyles.EnglishName:
                    return ci.EnglishName + defaultText;
                case DisplayStyles.EnglishNameWithoutCulture:
                    return (ci.IsNeutralCulture ? ci : ci.Parent).EnglishName + defaultText;
                case DisplayStyles.NativeName:
                    return ci.NativeName + defaultText;
                case DisplayStyles.IetfLanguageTag:
                    return ci.IetfLanguageTag + defaultText;
                default:
                    // Reached only by a DisplayStyles value outside the four named cases, for
                    // example an integer cast to the enum.
                    throw new ProgrammingException("Unknown TextDisplayStyle");
            }
        }

        /// <summary>
        /// Delegate for the LanguageSelected event
        /// </summary>
        public delegate void LanguageSelectedHandler(CultureInfo selectedLanguage);

    }
}
