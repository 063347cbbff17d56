/*
 * The editor for a set-directory custom action, built on top of the shared custom-action
 * subsection. It adds two rows to the name panel: a target-folder combo box and a property-aware
 * text box for the value. _Load copies the entity's boxed DirectoryToSet and localised ValueToSet
 * into those controls. _Save writes them back through ChangeBoxedHelper as named commands. Both
 * controls' change events reach _OnValidated only while the section is activated.
 */
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Edits a "set directory" custom action: the folder whose path is set and the (localised) value.</summary>
    internal class SetDirectoryCustomActionSubsection : CustomActionBaseSubsection
    {
        private TargetFolderComboBox uxDirectory;
        private ShapeTextBox uxValue;

        public SetDirectoryCustomActionSubsection(SetDirectoryCustomActionEntity entity, Context context)
            : base(entity, context)
        {
            uxCANamePanel.Text = "Set Directory Custom Action";
            // SectionRows.Add places a labelled row at the given y and returns the y for the next
            // row, starting below the panel's first 36 pixels.
            int y = SectionRows.Add(uxCANamePanel, 36, "Directory:", uxDirectory = new TargetFolderComboBox(), "uxDirectory");
            y = SectionRows.Add(uxCANamePanel, y, "Value:", uxValue = new ShapeTextBox { DetectProperties = true }, "uxValue");
            // Sizes the panel so that it ends after the last row.
            SectionRows.Fit(uxCANamePanel, y);
            uxDirectory.Init(this, false);
        }

        private SetDirectoryCustomActionEntity _entity
        {
            get { return (SetDirectoryCustomActionEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            // Subscribed on activation and removed on deactivation, so an inactive section does
            // not react to these edits.
            uxDirectory.SelectedFolderHasChanged += _OnValidated;
            uxValue.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxDirectory.SelectedFolderHasChanged -= _OnValidated;
            uxValue.Validated -= _OnValidated;
            // Handlers are detached before the base deactivation runs, the reverse of the order in
            // ActivateSection.
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            base._Load();
            uxDirectory.SelectedFolder = _entity.DirectoryToSet.Value;
            // The text box is given both the current value and the boxed localised value, along
            // with the handler for deleting the current language's text.
            uxValue.SetLocBoxed(_entity.ValueToSet.Value, _entity.ValueToSet, _OnShapeTextBoxDeleteCurrentLanguage);
        }

        protected override void _Save()
        {
            base._Save();
            ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Directory", _entity.DirectoryToSet, uxDirectory.SelectedFolder, SectionContext.NewSubContext(uxDirectory.Name));
            // Each change is recorded under its own command name, in a sub-context named after the
            // control that produced it.
            ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Value", _entity.ValueToSet, uxValue.Text, SectionContext.NewSubContext(uxValue.Name));
        }
    }
}
