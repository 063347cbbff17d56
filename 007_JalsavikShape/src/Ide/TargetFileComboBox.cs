using System;
using System.ComponentModel;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Drop-down of the files the setup installs (and their folders when allowed); SelectedFile is the chosen entry.</summary>
    internal class TargetFileComboBox : ComboBox
    {
        public delegate void SelectedFileHasChangedHandler(object sender, EventArgs e);

        /// <summary>The user chose another entry.</summary>
        public event SelectedFileHasChangedHandler SelectedFileHasChanged;

        private EntitySectionBase _owner;
        private bool _allowFolderSelection = true;
        private EntityBase _selectedFile;

        public TargetFileComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void Init(EntitySectionBase owner)
        {
            _owner = owner;
            _Fill();
        }

        /// <summary>Whether folders can be chosen too.</summary>
        [DefaultValue(true)]
        public bool AllowFolderSelection
        {
            get { return _allowFolderSelection; }
            set
            {
                _allowFolderSelection = value;
                _Fill();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EntityBase SelectedFile
        {
            get { return _selectedFile; }
            set
            {
                _selectedFile = value;
                _Fill();
            }
        }

        private void _Fill()
        {
            TargetFolderComboBox._Fill(this, _owner, true, _allowFolderSelection, true, _selectedFile);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            TargetFolderComboBox.Entry entry = SelectedItem as TargetFolderComboBox.Entry;
            _selectedFile = entry == null ? null : entry.Entity;
            base.OnSelectionChangeCommitted(e);
            if (SelectedFileHasChanged != null)
                SelectedFileHasChanged(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            object before = SelectedItem;
            base.OnKeyDown(e);
            // Mono commits only a choice clicked in the list; a choice made with the keys is committed here
            if (Type.GetType("Mono.Runtime") != null && SelectedItem != before)
                OnSelectionChangeCommitted(e);
        }
    }
}
