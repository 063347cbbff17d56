/*
 * Scans the configured language folders, groups the files the importer recognises by culture, and
 * lists every specific culture not yet in the project, sorted by English name. Cultures that have
 * files come first. On OK it maps each checked culture to its files and raises PopupClosed, then
 * closes. _files is filled by ShowPopup and read by uxOK_Click, so ShowPopup must run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Popup to add languages to the project: the languages not yet in it, those with language files
    /// (in the program's language folders) first; OK reports each checked language with its files.
    /// </summary>
    internal class AddLanguagePopup : PopupWindowBase
    {
        public delegate void PopupClosedHandler(Dictionary<CultureInfo, List<string>> selectedCulturesWithFiles);

        /// <summary>Raised on OK (not when the popup is aborted).</summary>
        public event PopupClosedHandler PopupClosed;

        private ListView uxList;
        private Button uxOK;
        /// <summary>
        /// Culture to the language files found for it; filled only in ShowPopup.
        /// </summary>
        private Dictionary<CultureInfo, List<string>> _files = new Dictionary<CultureInfo, List<string>>();

        public AddLanguagePopup()
        {
            uxList = new ListView();
            uxOK = new Button();
            SuspendLayout();
            SelectLanguagePopup._Layout(this, uxList, uxOK, new EventHandler(uxOK_Click));
            uxList.Columns.Add(new LocString("AddLanguagePopup.Language"), 200);
            uxList.Columns.Add(new LocString("AddLanguagePopup.Files"), 60);
            ClientSize = new Size(300, 320);
            Name = "AddLanguagePopup";
            ResumeLayout(false);
        }

        public void ShowPopup(ToolStripItem anchor, LanguageEntity languageEntity)
        {
            List<string> present = languageEntity.AvailableLanguages;
            LanguageImporter importer = new LanguageImporter(Context.CreateRootContext());
            List<string> folders = PM.Get.Options.LanguageFilePaths;
            foreach (string file in new FileListHelper().GetFileListFromFolders(folders, "*"))
            {
                LanguageImporter.FileType type;
                CultureInfo ci;
                importer.GetFileType(file, out type, out ci);
                // Files whose type or culture the importer cannot tell are left out entirely.
                if (ci == null || type == LanguageImporter.FileType.Unknown)
                    continue;
                if (!_files.ContainsKey(ci))
                    _files.Add(ci, new List<string>());
                _files[ci].Add(file);
            }

            List<ListViewItem> withFiles = new List<ListViewItem>();
            List<ListViewItem> others = new List<ListViewItem>();
            List<CultureInfo> cultures = new List<CultureInfo>(CultureInfo.GetCultures(CultureTypes.SpecificCultures));
            cultures.Sort((a, b) => string.Compare(a.EnglishName, b.EnglishName, StringComparison.OrdinalIgnoreCase));
            foreach (CultureInfo ci in cultures)
            {
                // The project's list is matched against the lower-case IETF tag, so "de-DE" is
                // looked up as "de-de"; cultures with an empty name are skipped.
                if (string.IsNullOrEmpty(ci.Name) || present.Contains(ci.IetfLanguageTag.ToLower()))
                    continue;
                List<string> files;
                _files.TryGetValue(ci, out files);
                ListViewItem item = SelectLanguagePopup._CreateItem(ci);
                // The Files column shows the number of files found, or stays blank when there are
                // none.
                item.SubItems.Add(files == null ? "" : files.Count.ToString());
                (files == null ? others : withFiles).Add(item);
            }
            // Adding the two groups one after the other puts cultures with files on top, and each
            // group keeps the English-name order.
            uxList.Items.AddRange(withFiles.ToArray());
            uxList.Items.AddRange(others.ToArray());
            ShowPopup(anchor);
        }

        private void uxOK_Click(object sender, EventArgs e)
        {
            Dictionary<CultureInfo, List<string>> selected = new Dictionary<CultureInfo, List<string>>();
            foreach (ListViewItem item in uxList.CheckedItems)
            {
                CultureInfo ci = (CultureInfo)item.Tag;
                List<string> files;
                // A checked culture without files gets an empty list, so handlers never receive
                // null.
                selected.Add(ci, _files.TryGetValue(ci, out files) ? files : new List<string>());
            }
            // Raised only here; closing the popup in any other way reports nothing.
            if (PopupClosed != null)
                PopupClosed(selected);
            ClosePopupSafely();
        }
    }
}
