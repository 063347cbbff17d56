/*
 * Base section for custom actions that run code. It adds a "Source" panel holding a "Select file:"
 * radio button and a resource combo limited to FileEntityBase. One combo serves two source kinds:
 * _Load shows SourceFromFile or SourceFromResource depending on SourceType, and _Save chooses the
 * kind from the selected object. Derived sections add their own radio buttons to uxSource.Panel
 * and call base._Load and base._Save before their own code. This base stores nothing when its
 * radio is not checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Base of the custom actions that run code (script, EXE, DLL): adds the "Source" panel with the choice
    /// of a file the setup installs (or a resource); the derived sections add their other sources to
    /// <see cref="uxSource"/>.Panel.
    /// </summary>
    internal class ExecuteCustomActionBaseSubsection : CustomActionBaseSubsection
    {
        protected IyPanel uxSource;
        protected RadioButton uxFromResourceSel;
        protected ResourceSelectorComboBox uxResource;

        public ExecuteCustomActionBaseSubsection(ExecuteCustomActionEntity entity, Context context)
            : base(entity, context)
        {
            uxSource = new IyPanel();
            uxFromResourceSel = new RadioButton();
            uxResource = new ResourceSelectorComboBox();
            // Both the panel and the section hold layout while the child controls are set up, and
            // resume once all are added.
            uxSource.SuspendLayout();
            SuspendLayout();

            uxFromResourceSel.AutoSize = true;
            uxFromResourceSel.Location = new Point(10, 18);
            uxFromResourceSel.Name = "uxFromResourceSel";
            uxFromResourceSel.TabIndex = 0;
            uxFromResourceSel.Text = "Select file:";
            // The combo is usable only while its radio is checked, including when a radio added by
            // a derived section takes the check.
            uxFromResourceSel.CheckedChanged += delegate { uxResource.Enabled = uxFromResourceSel.Checked; };

            uxResource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            uxResource.Location = new Point(30, 38);
            uxResource.Name = "uxResource";
            uxResource.Size = new Size(331, 21);
            uxResource.TabIndex = 1;

            uxSource.AutoSize = true;
            uxSource.Dock = DockStyle.Top;
            uxSource.Name = "uxSource";
            uxSource.Text = "Source";
            uxSource.TabIndex = 1;
            uxSource.Panel.Controls.Add(uxFromResourceSel);
            uxSource.Panel.Controls.Add(uxResource);

            // docked below the name panel, above the advanced settings
            Controls.Add(uxSource);
            // Taking the name panel's index pushes that panel one index higher. Top-docked
            // controls with a higher index are laid out first, so the name panel stays above the
            // source panel.
            Controls.SetChildIndex(uxSource, Controls.GetChildIndex(uxCANamePanel));

            uxSource.ResumeLayout(false);
            ResumeLayout(false);
            // Filled after layout resumes, with FileEntityBase as the type to list and the
            // entity's project as the source.
            uxResource.Init(typeof(FileEntityBase), entity.ProjectData);
        }

        private ExecuteCustomActionEntity _entity
        {
            get { return (ExecuteCustomActionEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            uxFromResourceSel.Click += _OnValidated;
            uxResource.ResourceSelectionCommited += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxFromResourceSel.Click -= _OnValidated;
            uxResource.ResourceSelectionCommited -= _OnValidated;
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            base._Load();
            ExecuteCustomActionEntity.SourceTypes type = _entity.SourceType.Value;
            // Any other source type, such as one added by a derived section, leaves this radio
            // unchecked and the combo disabled.
            bool fromFileOrResource = type == ExecuteCustomActionEntity.SourceTypes.FromFile || type == ExecuteCustomActionEntity.SourceTypes.FromResource;
            uxFromResourceSel.Checked = fromFileOrResource;
            uxResource.Enabled = fromFileOrResource;
            // FromFile shows SourceFromFile; every other type shows SourceFromResource, even when
            // that is null. The cast to object gives the two branches of the conditional a common
            // type.
            uxResource.SelectedResource = type == ExecuteCustomActionEntity.SourceTypes.FromFile
                ? (object)_entity.SourceFromFile.Value
                : _entity.SourceFromResource.Value;
        }

        protected override void _Save()
        {
            base._Save();
            // Another source is chosen, so the derived section saves it.
            if (!uxFromResourceSel.Checked)
                return;
            FileEntityBase file = uxResource.SelectedResource as FileEntityBase;
            ResourceEntityBase resource = uxResource.SelectedResource as ResourceEntityBase;
            // with nothing chosen the source kind stays (a file unless it was a resource)
            bool asResource = resource != null || (file == null && _entity.SourceType.Value == ExecuteCustomActionEntity.SourceTypes.FromResource);
            if (asResource)
            {
                // The kind is written before the value, and both use the combo's Name as their
                // context.
                ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.SourceType", _entity.SourceType, ExecuteCustomActionEntity.SourceTypes.FromResource, uxResource.Name);
                ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Source", _entity.SourceFromResource, resource, uxResource.Name);
            }
            else
            {
                ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.SourceType", _entity.SourceType, ExecuteCustomActionEntity.SourceTypes.FromFile, uxResource.Name);
                ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Source", _entity.SourceFromFile, file, uxResource.Name);
            }
        }
    }
}
