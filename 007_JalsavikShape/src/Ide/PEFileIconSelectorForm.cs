/*
 * A small dialog for choosing either an image file or one icon inside a program or library file.
 * Typing a path and leaving the box, or browsing to a file, reloads the icon list. Only existing
 * files with an .exe, .dll, .ocx or .cpl extension are scanned for icons; any other file is
 * handled as a plain image file. OK uses the same extension test to decide which event to raise:
 * FinishedFromPE with the selected icon's bytes, or FinishedDirect with the path. The form closes
 * only when the file exists and, for a program file, an icon is selected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalsavik.Controls;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Chooses an image file, or one icon inside an EXE/DLL: OK reports either the file
    /// (<see cref="FinishedDirect"/>) or the chosen icon's data (<see cref="FinishedFromPE"/>).
    /// </summary>
    internal class PEFileIconSelectorForm : FormBase
    {
        public delegate void FinishedDirectHandler(string fileName);
        public delegate void FinishedFromPEHandler(byte[] iconData);

        public event FinishedDirectHandler FinishedDirect;
        public event FinishedFromPEHandler FinishedFromPE;

        private TextBox uxFile;
        private Button uxBrowse;
        private PEFileIconSelector uxIcons;
        private Button uxOK;
        private Button uxCancel;
        /// <summary>
        /// An extra filter placed before the browse dialog's own program-and-library entry; null or
        /// empty leaves only that entry.
        /// </summary>
        private readonly string _fileFilter;

        public PEFileIconSelectorForm(string initialFile, string fileFilter)
        {
            _fileFilter = fileFilter;
            uxFile = new TextBox();
            uxBrowse = new Button();
            uxIcons = new PEFileIconSelector();
            uxOK = new Button();
            uxCancel = new Button();
            SuspendLayout();
            uxFile.Name = "uxFile";
            uxFile.Location = new Point(10, 12);
            uxFile.Size = new Size(330, 21);
            uxFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Icons are reloaded when focus leaves the box, not on every keystroke.
            uxFile.Leave += delegate { _LoadIcons(); };
            uxBrowse.Name = "uxBrowse";
            uxBrowse.Text = "...";
            uxBrowse.Location = new Point(346, 11);
            uxBrowse.Size = new Size(30, 23);
            uxBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            uxBrowse.Click += new EventHandler(uxBrowse_Click);
            uxIcons.Name = "uxIcons";
            uxIcons.Location = new Point(10, 42);
            uxIcons.Size = new Size(366, 200);
            uxIcons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            uxIcons.MultiSelect = false;
            uxOK.Name = "uxOK";
            uxOK.Text = new LocString("General.OK");
            uxOK.Location = new Point(220, 252);
            uxOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            uxOK.Click += new EventHandler(uxOK_Click);
            uxCancel.Name = "uxCancel";
            uxCancel.Text = new LocString("General.Cancel");
            uxCancel.Location = new Point(301, 252);
            uxCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Cancel closes the form through DialogResult alone and raises neither event.
            uxCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { uxFile, uxBrowse, uxIcons, uxOK, uxCancel });
            AcceptButton = uxOK;
            CancelButton = uxCancel;
            ClientSize = new Size(386, 286);
            Text = new LocString("PEFileIconSelectorForm.Title");
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ResumeLayout(false);
            // A null initial file becomes an empty path, which _LoadIcons rejects without touching
            // the disk, so the list starts empty.
            uxFile.Text = initialFile ?? "";
            _LoadIcons();
        }

        /// <summary>
        /// The test looks only at the extension and ignores case: "App.EXE" passes, while a program
        /// renamed to .bin does not.
        /// </summary>
        private static bool _IsPEFile(string file)
        {
            string ext = Path.GetExtension(file ?? "").ToLowerInvariant();
            return ext == ".exe" || ext == ".dll" || ext == ".ocx" || ext == ".cpl";
        }

        private void _LoadIcons()
        {
            // The list is cleared first, so a rejected or failed load never leaves icons from an
            // earlier file showing.
            uxIcons.Items.Clear();
            if (!_IsPEFile(uxFile.Text) || !File.Exists(uxFile.Text))
                return;
            try
            {
                // Icons are requested at 32 pixels. A file that cannot be read is logged as a
                // warning instead of stopping the dialog.
                uxIcons.FillWithPEIcons(uxFile.Text, 32);
            }
            catch (Exception ex)
            {
                Log.Warning("No icons read from {0}: {1}", uxFile.Text, ex.Message);
            }
        }

        private void uxBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // With a filter of "Images|*.png", the result is "Images|*.png|Programs and
                // libraries (*.exe;*.dll)|*.exe;*.dll", so the caller's entry is listed first.
                dialog.Filter = (string.IsNullOrEmpty(_fileFilter) ? "" : _fileFilter + "|") + "Programs and libraries (*.exe;*.dll)|*.exe;*.dll";
                dialog.FileName = uxFile.Text;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                uxFile.Text = dialog.FileName;
                _LoadIcons();
            }
        }

        private void uxOK_Click(object sender, EventArgs e)
        {
            // A missing file makes OK do nothing, and no message is shown.
            if (!File.Exists(uxFile.Text))
                return;
            if (_IsPEFile(uxFile.Text))
            {
                if (uxIcons.SelectedItems.Count == 0)
                    return;
                // The icon data comes from the item's Tag, which must be a
                // PEFileIconSelector.ItemData; any other tag stops OK in the same way as having no
                // selection.
                PEFileIconSelector.ItemData data = uxIcons.SelectedItems[0].Tag as PEFileIconSelector.ItemData;
                if (data == null)
                    return;
                if (FinishedFromPE != null)
                    FinishedFromPE(data.IconData);
            }
            else if (FinishedDirect != null)
                FinishedDirect(uxFile.Text);
            // DialogResult is set only after the event handlers have run, so they see the form
            // still open.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
