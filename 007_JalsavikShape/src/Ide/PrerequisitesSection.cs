/*
 * A section that lists the project's prerequisites and lets the user add or remove them, with each
 * entry edited in a sub-section chosen by its entity type. Adding goes through
 * AddPrerequisitePopupForm, whose NewPrereqAdded event calls _AddPrerequisite; removal uses the
 * base class's selection removal. The Remove button's enabled state follows the list selection
 * through _SetEntityDependantControlStates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>The prerequisites of the project: added from the library or as custom ones, edited in their sub-sections.</summary>
    internal class PrerequisitesSection : ListEntitySectionBase
    {
        /// <summary>
        /// Maps each prerequisite entity type to the sub-section class used to edit it; a type
        /// missing from this map has no sub-section here.
        /// </summary>
        private static Dictionary<Type, Type> _entToSectionMap = new Dictionary<Type, Type>()
        {
            { typeof(StandardPrerequisiteEntity), typeof(StandardPrerequisiteSubSection) },
            { typeof(CustomPrerequisiteEntity), typeof(CustomPrerequisiteSubSection) },
        };

        private ToolStripEx uxToolStrip;
        private ToolStripButton uxAddTS;
        private ToolStripButton uxRemTS;

        public PrerequisitesSection(PrerequisitesEntity entity, Context context)
            : base(entity, "/reference/general/prerequisites", _entToSectionMap, context)
        {
            InitializeComponent();
        }

        protected override string _CommandPrefix
        {
            get { return "Commands.Prerequisites."; }
        }

        protected override ListViewItem _CreateSubEntityListItem(EntityBase entity)
        {
            // Items show only the display name and have no extra columns.
            return new ListViewItem(entity.DisplayName);
        }

        protected override void _SetEntityDependantControlStates()
        {
            base._SetEntityDependantControlStates();
            // Remove is enabled only while at least one item is selected.
            uxRemTS.Enabled = uxSubEntityList.SelectedIndices.Count > 0;
        }

        private void uxAddTS_Click(object sender, EventArgs e)
        {
            AddPrerequisitePopupForm popup = new AddPrerequisitePopupForm((PrerequisitesEntity)_editingEntity);
            popup.NewPrereqAdded += _AddPrerequisite;
            popup.ShowPopup(uxAddTS, null);
        }

        /// <summary>Adds the new prerequisite and the properties it brings in one undoable step, and shows it.</summary>
        internal void _AddPrerequisite(PrerequisiteEntityBase prereq, List<PropertyEntity> newProperties)
        {
            // One description names both commands and the combined step. For a
            // StandardPrerequisiteEntity it is built from the key
            // "Commands.Prerequisites.Add.StandardPrerequisiteEntity".
            string description = new LocString(_CommandPrefix + "Add." + prereq.GetType().Name);
            Context context = SectionContext.NewSubContext(uxSubEntityList.Name);
            // The properties are queued before the prerequisite, so they are added first within
            // the single step; a null or empty list adds no property command.
            if (newProperties != null && newProperties.Count > 0)
                CommandController.AddCommandToList(new AddSubEntityCommand<PropertiesEntity, PropertyEntity>(newProperties, _editingEntity.ProjectData.Properties, description, context));
            CommandController.AddCommandToList(new AddSubEntityCommand<PrerequisitesEntity, PrerequisiteEntityBase>(prereq, (PrerequisitesEntity)_editingEntity, description, context));
            CommandController.ExecuteCommandList(description);
            // The list is reloaded after execution so that the new item exists before it is
            // selected and its sub-section opened.
            _LoadSubEntityList();
            _ChangeSubEntityAndSubSection(prereq);
        }

        private void uxRemTS_Click(object sender, EventArgs e)
        {
            _RemoveSelection();
        }

        /// <summary>
        /// Builds the Add and Remove toolbar. Remove starts disabled, and SetChildIndex places the
        /// toolbar at index 1 in the z-order among the base class's controls.
        /// </summary>
        private void InitializeComponent()
        {
            uxToolStrip = new ToolStripEx();
            uxAddTS = new ToolStripButton();
            uxRemTS = new ToolStripButton();
            uxToolStrip.SuspendLayout();
            SuspendLayout();

            uxAddTS.Image = Properties.Resources.Add24;
            uxAddTS.Name = "uxAddTS";
            uxAddTS.Text = "Add prerequisite...";
            uxAddTS.Click += new EventHandler(uxAddTS_Click);
            uxRemTS.Image = Properties.Resources.Remove24;
            uxRemTS.Name = "uxRemTS";
            uxRemTS.Text = "Remove";
            uxRemTS.Enabled = false;
            uxRemTS.Click += new EventHandler(uxRemTS_Click);

            uxToolStrip.ImageScalingSize = new Size(24, 24);
            uxToolStrip.Items.AddRange(new ToolStripItem[] { uxAddTS, uxRemTS });
            uxToolStrip.Name = "uxToolStrip";

            Controls.Add(uxToolStrip);
            Controls.SetChildIndex(uxToolStrip, 1);
            Name = "PrerequisitesSection";
            uxToolStrip.ResumeLayout(false);
            uxToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
