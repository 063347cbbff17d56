/*
 * Shows a popup list of prerequisite definitions read from files in the configured prerequisite
 * folders, lets the user filter it by text, and turns a committed selection into a new
 * prerequisite entity. ShowPopup must run first, because it rebuilds the import list that
 * filtering and importing read. Committing an item imports its source file against the owning
 * entity, raises NewPrereqAdded with the result and any new properties, then closes. The Custom
 * button raises the same event with a blank custom prerequisite and null properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Jalsavik.Controls;

using Jalsavik.Shape.Project;
using Jalsavik.Shape.Compiler;
using System.Text.RegularExpressions;
using Jalsavik.Shape.Properties;

namespace Jalsavik.Shape.Ide
{
    internal partial class AddPrerequisitePopupForm : PopupWindowBase
    {
        private PrerequisitesEntity _entity;
        private string _loadFilter = "*.iyReq ; *.xml";

        /// <summary>
        /// Null until ShowPopup runs, so filtering relies on ShowPopup having been called first.
        /// </summary>
        private List<PrerequisiteImport> _importInfos;

        public AddPrerequisitePopupForm(PrerequisitesEntity entity)
        {
            InitializeComponent();
            Padding = new Padding(2);
            _entity = entity;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Width - 1 and Height - 1 keep the right and bottom edges inside the drawable area;
            // for example, a form 650 pixels wide gets its right border at x 649.
            e.Graphics.DrawRectangle(SystemPens.ControlDark, new Rectangle(0, 0,
                this.Width - 1, this.Height - 1));
        }

        #region Events
        public delegate void NewPrereqAddedHandler(PrerequisiteEntityBase newEntity, List<PropertyEntity> newProperties);

        public event NewPrereqAddedHandler NewPrereqAdded;

        protected void OnNewPrereqAdded(PrerequisiteEntityBase newEntity, List<PropertyEntity> newProperties)
        {
            if (NewPrereqAdded != null)
            {
                NewPrereqAdded(newEntity, newProperties);
            }
        }
        #endregion

        public void ShowPopup(ToolStripItem parent, string filter)
        {
            FileListHelper flh = new FileListHelper();
            // The folders are scanned again each time the popup opens, so files added since the
            // last opening appear without a restart.
            List<string> files = flh.GetFileListFromFolders(PM.Get.Options.PrerequisiteFolderList, _loadFilter);
            _importInfos = new List<PrerequisiteImport>();
            foreach(string file in files)
            {
                _importInfos.Add(new PrerequisiteImport(file));
            }
            _FillPrereqList(filter);
            base.ShowPopup(parent);
        }

        private void _FillPrereqList(string filter)
        {
            uxPrereqNewList.Items.Clear();
            bool exists;
            foreach (PrerequisiteImport pi in _importInfos)
            {
                // The match is a case-insensitive substring test, and a null or empty filter lists
                // everything; for example, the filter "net" matches a display name of "DotNet
                // Setup".
                if (filter == null || filter == "" || pi.PrerequisiteDisplayName.ToLower().Contains(filter.ToLower()))
                {
                    // Only the first file with a given display name is listed, and later files
                    // with the same name are dropped; this name comparison is case-sensitive.
                    exists = false;
                    // don't add items that already exist
                    foreach (ListViewItem lvi in uxPrereqNewList.Items)
                    {
                        if (lvi.Text == pi.PrerequisiteDisplayName)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        // Every item goes into the local group, and its tag holds the source file
                        // path that _ImportSelectedFromList later imports.
                        uxPrereqNewList.Items.Add(_CreateLVI(pi.PrerequisiteDisplayName,
                            pi.PrerequisiteDescription, "uxPrereqNewGroupLocal", pi.SourceFile)
                        );
                    }
                }
            }
        }

        private ListViewItem _CreateLVI(string displayname, string description, string grpKey, object tag)
        {
            return new ListViewItem(displayname)
            {
                SubItems = { description },
                Group = uxPrereqNewList.Groups[grpKey],
                Tag = tag
            };
        }

        private void _ImportSelectedFromList()
        {
            // With nothing selected, a commit does nothing and the popup stays open.
            if (uxPrereqNewList.SelectedIndices.Count < 1)
            {
                return;
            }

            ListViewItem item = uxPrereqNewList.SelectedItems[0];
            // Only items whose tag is a string are imported; any other tag leaves the popup open.
            if (item.Tag is string)
            {
                _ImportFromFile((string)item.Tag);
                return;
            }
        }

        private void _ImportFromFile(string filename)
        {
            PrerequisiteImport impExp = new PrerequisiteImport(filename);

            List<PropertyEntity> newProperties = null;

            PrerequisiteEntityBase newPreq = impExp.ImportFromXML(_entity, out newProperties);

            OnNewPrereqAdded(newPreq, newProperties);

            // Subscribers to NewPrereqAdded run before this close, while the popup is still open.
            ClosePopupSafely();
        }

        #region control events
        private void uxPrereqNewList_ItemSelectionCommited(object sender, EventArgs e)
        {
            _ImportSelectedFromList();
        }

        private void uxFind_TextChanged(object sender, EventArgs e)
        {
            _FillPrereqList(uxFind.Text);
        }

        private void uxCancel_Click(object sender, EventArgs e)
        {
            ClosePopupSafely();
        }

        private void uxCustom_Click(object sender, EventArgs e)
        {
            CustomPrerequisiteEntity customPreq = new CustomPrerequisiteEntity(SerializationContext.Empty, _entity);
            // The display name is stored under the "default" key.
            customPreq.PrerequisiteDisplayName.SetValue("default", "Custom Prerequisite");
            OnNewPrereqAdded(customPreq, null);
            ClosePopupSafely();
        }

        #endregion
    }
}
