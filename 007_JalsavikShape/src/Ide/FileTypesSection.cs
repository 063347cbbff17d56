/*
 * Lists file extensions with their ProgIds and shows an editor sub-section for the selected
 * extension; toolbar buttons add and remove whole ProgIds. The base class refills the list through
 * _LoadSubEntityList. The _filling flag keeps selection events raised by a refill or by
 * programmatic selection from switching the editor. Adding and removing run as commands on the
 * CommandController. Removal first asks the references manager for commands that clear references
 * to the ProgId.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Project;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// The file types of the project: every extension of every ProgId in a list, and the editor of the
    /// selected one (extension, its ProgId, verbs). Adding creates a ProgId with one extension; removing
    /// removes the ProgId of the selected extension.
    /// </summary>
    internal class FileTypesSection : SubEntitySectionBase
    {
        private ToolStripEx uxToolbar;
        private ToolStripButton uxAddTS;
        private ToolStripButton uxRemTS;
        private ListViewEx uxList;
        private ControlSizeGrip uxSplit;
        private Panel uxSubSectionPanel;
        /// <summary>
        /// Set while code changes the list, so uxList_SelectedIndexChanged ignores the selections
        /// that causes.
        /// </summary>
        private bool _filling;

        public FileTypesSection(FileExtensionsEntity fileExtensions, Context context)
            : base(fileExtensions, "/reference/advanced/filetypes", typeof(ExtensionEntity), typeof(ExtensionSubsection), context)
        {
            InitializeComponent();
            // Sub-section editors are placed in the panel to the right of the list.
            _subSectionContainer = uxSubSectionPanel;
            // an extension's name changes two levels below the list entity
            _autoReloadMode = AutoReloadMode.WhenThisOrSubSubEntityChanges;
        }

        private FileExtensionsEntity _fileExtensions
        {
            get { return (FileExtensionsEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // On activation, the first extension's editor is shown when none is chosen yet and the
            // list is not empty.
            if (_currentSubEntity == null && uxList.Items.Count > 0)
                _ChangeSubEntityAndSubSection((EntityBase)uxList.Items[0].Tag);
        }

        protected override void _LoadSubEntityList()
        {
            // Tracks whether the extension being edited still appears; if it does not after the
            // refill, the editor is closed.
            bool currentListed = false;
            _filling = true;
            try
            {
                uxList.BeginUpdate();
                uxList.Items.Clear();
                foreach (ProgIdEntity progId in _fileExtensions.SubEntities)
                {
                    foreach (ExtensionEntity extension in progId.Extensions)
                    {
                        // The Tag holds the extension. A ProgId with three extensions yields three
                        // rows, all showing the same ProgId.
                        uxList.Items.Add(new ListViewItem(new string[] { extension.DisplayName, progId.ProgId.Value }) { Tag = extension });
                        currentListed |= extension == _currentSubEntity;
                    }
                }
                uxList.EndUpdate();
            }
            finally
            {
                _filling = false;
            }
            if (_currentSubEntity != null && !currentListed)
                _ChangeSubEntityAndSubSection(null);
        }

        protected override bool _SelectSubEntityInList(EntityBase subEntityToSelect)
        {
            _filling = true;
            try
            {
                // True when a row with that extension exists and was selected; the flag keeps this
                // from re-entering the editor change.
                return uxList.SelectItemByTag(subEntityToSelect) >= 0;
            }
            finally
            {
                _filling = false;
            }
        }

        /// <summary>The extension editor is bound to the ProgId it was made for: each extension gets a new one.</summary>
        protected override void _ChangeSubEntityAndSubSection(EntityBase subEntity)
        {
            // When switching to a different extension, the current editor is closed first, so the
            // base builds a new one rather than reusing it; with the same entity, this first call
            // is skipped.
            if (!ReferenceEquals(subEntity, _currentSubEntity))
                base._ChangeSubEntityAndSubSection(null);
            base._ChangeSubEntityAndSubSection(subEntity);
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            // Remove needs a chosen extension, because the ProgId removed is that extension's
            // parent.
            uxRemTS.Enabled = _currentSubEntity != null;
        }

        private void uxList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selected row switches the editor; a deselection leaves the current
            // editor in place.
            if (!_filling && uxList.SelectedItems.Count == 1)
                _ChangeSubEntityAndSubSection((EntityBase)uxList.SelectedItems[0].Tag);
        }

        private void uxAddTS_Click(object sender, EventArgs e)
        {
            // The new ProgId gets a fresh id from the project's ID manager.
            ProgIdEntity progId = new ProgIdEntity(SerializationContext.Empty, _fileExtensions, _fileExtensions.IDManager.GetNewId("FileType"));
            CommandController.ExecuteCommand(new AddSubEntityCommand<FileExtensionsEntity, ProgIdEntity>(progId, _fileExtensions,
                new LocString("Commands.FileExt.Add.ProgIdEntity"), SectionContext.NewSubContext(uxAddTS.Name)));
            // Opens the editor for the new ProgId's first extension right after the add command
            // has run.
            _ChangeSubEntityAndSubSection(progId.Extensions[0]);
        }

        /// <summary>Removes the file type (ProgId) of the selected extension, with what refers to it.</summary>
        private void uxRemTS_Click(object sender, EventArgs e)
        {
            if (_currentSubEntity == null)
                return;
            // The list holds extensions, so the ProgId to remove is the current extension's
            // parent.
            ProgIdEntity progId = (ProgIdEntity)_currentSubEntity.ParentEntity;
            List<CommandBase> referenceCommands = _editingEntity.ProjectData.ReferencesManager.CheckBeforeDeleting(progId);
            // null: the user aborted
            if (referenceCommands == null)
                return;
            string description = new LocString("Commands.FileExt.Remove", progId.DisplayName);
            // Reference clean-ups are queued before the removal itself, and all of them run as one
            // command list under one description.
            CommandController.AddCommandsToList(referenceCommands);
            CommandController.AddCommandToList(new RemoveSubEntityCommand<FileExtensionsEntity, ProgIdEntity>(_fileExtensions, progId, description, SectionContext.NewSubContext(uxRemTS.Name)));
            CommandController.ExecuteCommandList(description);
        }

        /// <summary>
        /// Controls are added in reverse docking order, so the fill panel is laid out last and
        /// takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            uxToolbar = new ToolStripEx() { Name = "uxToolbar", ImageScalingSize = new Size(24, 24) };
            uxAddTS = new ToolStripButton("Add file type", Properties.Resources.Add24, new EventHandler(uxAddTS_Click)) { Name = "uxAddTS" };
            uxRemTS = new ToolStripButton("Remove", Properties.Resources.Remove24, new EventHandler(uxRemTS_Click)) { Name = "uxRemTS" };
            uxList = new ListViewEx();
            uxSplit = new ControlSizeGrip();
            uxSubSectionPanel = new Panel();
            SuspendLayout();

            uxToolbar.Items.AddRange(new ToolStripItem[] { uxAddTS, uxRemTS });
            uxList.Name = "uxList";
            uxList.Dock = DockStyle.Left;
            uxList.Width = 220;
            uxList.View = View.Details;
            uxList.FullRowSelect = true;
            uxList.HideSelection = false;
            uxList.MultiSelect = false;
            uxList.Columns.Add("Extension", 80);
            uxList.Columns.Add("ProgId", 130);
            uxList.SelectedIndexChanged += new EventHandler(uxList_SelectedIndexChanged);
            uxSplit.Name = "uxSplit";
            uxSplit.Dock = DockStyle.Left;
            uxSplit.Width = 7;
            uxSplit.SizeType = ControlSizeGrip.SizeTypeEnum.Horizontal;
            uxSplit.ControlToSize = uxList;
            uxSplit.OtherControl = uxSubSectionPanel;
            uxSubSectionPanel.Name = "uxSubSectionPanel";
            uxSubSectionPanel.Dock = DockStyle.Fill;
            uxSubSectionPanel.AutoScroll = true;

            // docked in reverse order: toolbar at the top, list and splitter on the left, the editor fills
            Controls.Add(uxSubSectionPanel);
            Controls.Add(uxSplit);
            Controls.Add(uxList);
            Controls.Add(uxToolbar);
            Name = "FileTypesSection";
            Size = new Size(800, 600);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
