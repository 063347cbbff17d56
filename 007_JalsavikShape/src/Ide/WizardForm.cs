/*
 * Lays out a dialog that shows one tab page at a time, with the tab headers hidden, a bold header
 * strip above and a shared button row below. Each TabPage holds a WizardTabPage panel that
 * supplies the header text, its own buttons and an optional form size. SelectPage switches the
 * visible tab and rebuilds the header, the button row and the focus from that panel. OnLoad calls
 * SelectPage once, so the first page is set up before the form appears; later page changes must go
 * through SelectPage, or the header and buttons stay those of the previous page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// A form showing one page of <see cref="uxWizardTabs"/> at a time (tab headers hidden): the page's
    /// header on top, its buttons and those of all pages at the bottom.
    /// </summary>
    internal class WizardForm : FormBase
    {
        protected TabControl uxWizardTabs;
        private Label uxWizardHeader;
        private FlowLayoutPanel uxWizardButtons;
        private readonly List<Control> _wizardButtonsAllPages = new List<Control>();

        public WizardForm()
        {
            // The fill control is added to Controls first, so WinForms docks it last, into the
            // space left after the header and the button row are placed.
            uxWizardTabs = new TabControl();
            uxWizardHeader = new Label();
            uxWizardButtons = new FlowLayoutPanel();
            SuspendLayout();
            uxWizardTabs.Name = "uxWizardTabs";
            uxWizardTabs.Dock = DockStyle.Fill;
            // Flat buttons with a fixed item size of 0×1 shrink the tab strip to nothing, so pages
            // change only through SelectPage.
            uxWizardTabs.Appearance = TabAppearance.FlatButtons;
            uxWizardTabs.ItemSize = new Size(0, 1);
            uxWizardTabs.SizeMode = TabSizeMode.Fixed;
            uxWizardHeader.Name = "uxWizardHeader";
            uxWizardHeader.Dock = DockStyle.Top;
            uxWizardHeader.Height = 36;
            uxWizardHeader.TextAlign = ContentAlignment.MiddleLeft;
            uxWizardHeader.Padding = new Padding(10, 0, 0, 0);
            uxWizardHeader.BackColor = SystemColors.Window;
            uxWizardHeader.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
            uxWizardButtons.Name = "uxWizardButtons";
            uxWizardButtons.Dock = DockStyle.Bottom;
            uxWizardButtons.Height = 40;
            // Right-to-left flow puts the first button added at the right edge; every later button
            // goes to its left.
            uxWizardButtons.FlowDirection = FlowDirection.RightToLeft;
            uxWizardButtons.Padding = new Padding(5);
            Controls.Add(uxWizardTabs);
            Controls.Add(uxWizardButtons);
            Controls.Add(uxWizardHeader);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>Buttons shown on every page (after the page's own).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Control> WizardButtonsAllPages
        {
            get { return _wizardButtonsAllPages; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // With no page selected (SelectedIndex -1) the first page is shown; a form without
            // pages is left as it is.
            if (uxWizardTabs.TabPages.Count > 0)
                SelectPage(uxWizardTabs.SelectedIndex < 0 ? 0 : uxWizardTabs.SelectedIndex);
        }

        /// <summary>Shows the page with the given index.</summary>
        public void SelectPage(int index)
        {
            uxWizardTabs.SelectedIndex = index;
            WizardTabPage page = null;
            foreach (Control c in uxWizardTabs.TabPages[index].Controls)
                if (c is WizardTabPage)
                    page = (WizardTabPage)c;
            uxWizardButtons.SuspendLayout();
            // Removing the buttons only detaches them, so they can be added again on a later call.
            uxWizardButtons.Controls.Clear();
            // A tab without a WizardTabPage keeps the previous header text and size and shows only
            // the shared buttons.
            if (page != null)
            {
                uxWizardHeader.Text = page.WizardHeader;
                foreach (Control button in page.WizardButtons)
                    uxWizardButtons.Controls.Add(button);
                // An empty StartSize (the default) leaves the form size unchanged.
                if (!page.StartSize.IsEmpty)
                    Size = page.StartSize;
            }
            foreach (Control button in _wizardButtonsAllPages)
                uxWizardButtons.Controls.Add(button);
            uxWizardButtons.ResumeLayout();
            if (page != null)
                page.SelectNextControl(null, true, true, true, true);
        }
    }

    /// <summary>One page of a <see cref="WizardForm"/>: its header, its buttons and the form size it wants.</summary>
    internal class WizardTabPage : Panel
    {
        private readonly List<Control> _wizardButtons = new List<Control>();

        public Size StartSize { get; set; }

        [DefaultValue(null)]
        public string WizardHeader { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Control> WizardButtons
        {
            get { return _wizardButtons; }
        }
    }
}
