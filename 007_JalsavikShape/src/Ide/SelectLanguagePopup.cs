/*
 * A checkable list of languages in a popup, with flag icons and an OK button below it. ShowPopup
 * fills the list, checks the selected and the disabled cultures, greys out the disabled ones and
 * forces their items to stay checked. When OK is clicked, every checked item's CultureInfo,
 * disabled ones included, is sent to PopupClosed before the popup closes. If the popup is closed
 * any other way, the event is not raised. The static _Layout and _CreateItem helpers do the
 * building and are internal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Popup with a checked list of languages; OK reports the checked ones.</summary>
    internal class SelectLanguagePopup : PopupWindowBase
    {
        public delegate void PopupClosedHandler(List<CultureInfo> selectedCultures);

        /// <summary>Raised on OK with the checked languages (not when the popup is aborted).</summary>
        public event PopupClosedHandler PopupClosed;

        protected ListView uxList;
        protected Button uxOK;

        public SelectLanguagePopup()
        {
            uxList = new ListView();
            uxOK = new Button();
            SuspendLayout();
            // Layout is applied between SuspendLayout and ResumeLayout so that docking is worked
            // out once, not after every added control.
            _Layout(this, uxList, uxOK, new EventHandler(uxOK_Click));
            uxList.HeaderStyle = ColumnHeaderStyle.None;
            uxList.Columns.Add("Language", 230);
            ClientSize = new Size(260, 260);
            Name = "SelectLanguagePopup";
            ResumeLayout(false);
        }

        /// <summary>Lists all cultures, checks the selected ones; the disabled ones stay checked and can not be changed.</summary>
        public void ShowPopup(ToolStripItem anchor, List<CultureInfo> allCultures, List<CultureInfo> selectedCultures, List<CultureInfo> disabledCultures)
        {
            uxList.Items.Clear();
            foreach (CultureInfo ci in allCultures)
            {
                ListViewItem item = _CreateItem(ci);
                // Disabled cultures are checked even when they are missing from selectedCultures.
                item.Checked = selectedCultures.Contains(ci) || disabledCultures.Contains(ci);
                if (disabledCultures.Contains(ci))
                    item.ForeColor = SystemColors.GrayText;
                uxList.Items.Add(item);
            }
            // Unchecking a disabled item is undone here by setting NewValue back to Checked before
            // the change is applied.
            uxList.ItemCheck += delegate(object s, ItemCheckEventArgs e)
            {
                if (disabledCultures.Contains((CultureInfo)uxList.Items[e.Index].Tag))
                    e.NewValue = CheckState.Checked;
            };
            ShowPopup(anchor);
        }

        /// <summary>Puts the checked language list (with flags) and the OK button below it on the popup.</summary>
        internal static void _Layout(PopupWindowBase popup, ListView list, Button ok, EventHandler okClick)
        {
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.CheckBoxes = true;
            list.FullRowSelect = true;
            list.SmallImageList = FlagManager.GetFlagImageList();
            list.Name = "uxList";
            ok.Dock = DockStyle.Bottom;
            ok.Text = new LocString("General.OK");
            ok.Name = "uxOK";
            ok.Click += okClick;
            // The list is added before the button, so the bottom-docked button is laid out first
            // and the filled list takes the space above it.
            popup.Controls.Add(list);
            popup.Controls.Add(ok);
        }

        internal static ListViewItem _CreateItem(CultureInfo ci)
        {
            ListViewItem item = new ListViewItem(ci.EnglishName);
            item.Tag = ci;
            // Neutral cultures such as "de" have no region, so they get no flag.
            if (!ci.IsNeutralCulture)
            {
                // For "de-AT" the region code is "AT", which becomes the image key looked up in
                // the flag image list; a name RegionInfo rejects throws ArgumentException, and the
                // item then simply has no image.
                try { item.ImageKey = new RegionInfo(ci.Name).TwoLetterISORegionName; }
                catch (ArgumentException) { }
            }
            return item;
        }

        protected virtual void uxOK_Click(object sender, EventArgs e)
        {
            List<CultureInfo> selected = new List<CultureInfo>();
            foreach (ListViewItem item in uxList.CheckedItems)
                selected.Add((CultureInfo)item.Tag);
            // The handler runs before ClosePopupSafely, so the popup is still open while the
            // subscriber reacts.
            if (PopupClosed != null)
                PopupClosed(selected);
            ClosePopupSafely();
        }
    }
}
