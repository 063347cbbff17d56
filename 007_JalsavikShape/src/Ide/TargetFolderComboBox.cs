using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Drop-down of the folders the setup knows (target folder tree); SelectedFolder is the chosen one.</summary>
    internal class TargetFolderComboBox : ComboBox
    {
        public delegate void SelectedFolderHasChangedHandler(object sender, EventArgs e);

        /// <summary>The user chose another folder.</summary>
        public event SelectedFolderHasChangedHandler SelectedFolderHasChanged;

        internal class Entry
        {
            public EntityBase Entity;
            public string Text;
            public override string ToString() { return Text; }
        }

        /// <summary>Height of the native list that these boxes open (the designers' 1 was meant for a popup of the box's own).</summary>
        internal const int ListHeight = 106;

        private EntitySectionBase _owner;
        private bool _allowNone;
        private FolderEntityBase _selectedFolder;

        public TargetFolderComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>The folders come from the owner's project; allowNone adds an empty entry.</summary>
        public void Init(EntitySectionBase owner, bool allowNone)
        {
            _owner = owner;
            _allowNone = allowNone;
            _Fill();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FolderEntityBase SelectedFolder
        {
            get { return _selectedFolder; }
            set
            {
                _selectedFolder = value;
                _Fill();
            }
        }

        private void _Fill()
        {
            _Fill(this, _owner, _allowNone, true, false, _selectedFolder);
        }

        /// <summary>Fills the box from the owner's target folder tree (an empty entry first when allowed) and selects the given entity.</summary>
        internal static void _Fill(ComboBox box, EntitySectionBase owner, bool allowNone, bool withFolders, bool withFiles, EntityBase selected)
        {
            if (owner == null || owner.EditingEntity == null)
                return;
            List<Entry> entries = new List<Entry>();
            if (allowNone)
                entries.Add(new Entry { Text = new LocString("ListEntityComboBox.None") });
            _Collect(owner.EditingEntity.ProjectData.FileSystem.RootFolder, "", entries, withFolders, withFiles);
            _Show(box, entries, selected);
        }

        /// <summary>Adds the folder (path-like text, when folders are asked) and its sub-folders, with their files when asked.</summary>
        internal static void _Collect(FolderEntityBase folder, string parentPath, List<Entry> entries, bool withFolders, bool withFiles)
        {
            if (folder == null)
                return;
            string path = parentPath.Length == 0 ? folder.DisplayName : parentPath + "\\" + folder.DisplayName;
            if (withFolders)
                entries.Add(new Entry { Entity = folder, Text = path });
            foreach (FolderEntityBase sub in folder.SubFolders)
                _Collect(sub, path, entries, withFolders, withFiles);
            if (withFiles)
                foreach (FileEntityBase file in folder.Files)
                    entries.Add(new Entry { Entity = file, Text = path + "\\" + file.DisplayName });
        }

        internal static void _Show(ComboBox box, List<Entry> entries, EntityBase selected)
        {
            box.DropDownHeight = ListHeight;
            box.BeginUpdate();
            box.Items.Clear();
            box.Items.AddRange(entries.ToArray());
            foreach (Entry e in entries)
                if (ReferenceEquals(e.Entity, selected))
                    box.SelectedItem = e;
            if (box.SelectedItem == null && entries.Count > 0 && selected == null && entries[0].Entity == null)
                box.SelectedIndex = 0;
            box.EndUpdate();
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            Entry entry = SelectedItem as Entry;
            _selectedFolder = entry == null ? null : entry.Entity as FolderEntityBase;
            base.OnSelectionChangeCommitted(e);
            if (SelectedFolderHasChanged != null)
                SelectedFolderHasChanged(this, EventArgs.Empty);
        }
    }
}
