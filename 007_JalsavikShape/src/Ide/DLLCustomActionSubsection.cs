/*
 * Turns the code-running custom action section into the DLL variant. It relabels the name panel,
 * renames the source panel and limits the resource picker to dll files, then adds an entry point
 * row under the name. _Load and _Save call the base first, which handles the source choice, and
 * then move the entry text to and from the entity's Target.
 */
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>Edits a custom action that calls a DLL entry point: the DLL (installed file or resource, from the base) and the entry.</summary>
    internal class DLLCustomActionSubsection : ExecuteCustomActionBaseSubsection
    {
        private ShapeTextBox uxEntry;

        public DLLCustomActionSubsection(DLLCustomActionEntity entity, Context context)
            : base(entity, context)
        {
            uxCANamePanel.Text = "DLL Custom Action";
            uxSource.Name = "uxSourceDLL";
            // The filter is given without a leading dot, as the EXE section does with "exe".
            uxResource.TargetFileExtFilter = "dll";
            // an entry point is a function name
            SectionRows.Fit(uxCANamePanel, SectionRows.Add(uxCANamePanel, 36, "Entry point:", uxEntry = new ShapeTextBox { RegexPattern = "^(|[A-Za-z_][A-Za-z0-9_@]*)$", RegexUse = true, RegexForce = true }, "uxEntry"));
        }

        private DLLCustomActionEntity _entity
        {
            get { return (DLLCustomActionEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            uxEntry.Validated += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxEntry.Validated -= _OnValidated;
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            base._Load();
            // For a DLL action, Target holds the entry point; an empty value is accepted by the
            // entry pattern.
            uxEntry.Text = _entity.Target.Value;
        }

        protected override void _Save()
        {
            base._Save();
            // Saved under the same command key and Target field that the EXE section uses for its
            // command line.
            ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Target", _entity.Target, uxEntry.Text, SectionContext.NewSubContext(uxEntry.Name));
        }
    }
}
