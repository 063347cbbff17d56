/*
 * Turns the code-running custom action section into the EXE variant. A command line row is added
 * to the name panel, and two more choices are added to the base's Source panel: a path taken from
 * a property, or a command run in a working directory. The new radio buttons share uxSource.Panel
 * with the base's "Select file:" radio, so WinForms keeps one group of three where one is checked
 * at a time. _Load and _Save call the base first, which deals with the file or resource choice.
 * The base saves only when its radio is checked, and this class saves only when one of its own two
 * is checked.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Edits a custom action that runs an EXE: from an installed file or resource (base), from the path in a
    /// property, or a command in a working directory; and its command line.
    /// </summary>
    internal class ExeCustomActionSubsection : ExecuteCustomActionBaseSubsection
    {
        private ShapeTextBox uxCommand;
        private RadioButton uxFromPropertySel, uxWorkDirSel;
        private PropertiesComboBox uxProperty;
        private TargetFolderComboBox uxWorkDir;

        public ExeCustomActionSubsection(ExeCustomActionEntity entity, Context context)
            : base(entity, context)
        {
            uxCANamePanel.Text = "EXE Custom Action";
            uxSource.Name = "uxSourceExe";
            uxResource.TargetFileExtFilter = "exe";
            // Placed at y 36 in the name panel, the same spot the DLL section uses for its entry
            // point.
            SectionRows.Fit(uxCANamePanel, SectionRows.Add(uxCANamePanel, 36, "Command line:", uxCommand = new ShapeTextBox(), "uxCommand"));

            // Fixed positions continue the base layout: the base combo sits at 38 with height 21.
            // Each radio is 48 below the one before and each combo 20 below its radio. The last
            // combo ends at 134 + 21 = 155, inside the fixed height of 160.
            uxFromPropertySel = new RadioButton { Name = "uxFromPropertySel", Text = "File path from property:", AutoSize = true, Location = new Point(10, 66) };
            uxProperty = new PropertiesComboBox { Name = "uxProperty", Location = new Point(30, 86), Size = new Size(331, 21), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            uxWorkDirSel = new RadioButton { Name = "uxWorkDirSel", Text = "Run the command line in the directory:", AutoSize = true, Location = new Point(10, 114) };
            uxWorkDir = new TargetFolderComboBox { Name = "uxWorkDir", Location = new Point(30, 134), Size = new Size(331, 21), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            uxSource.Panel.Controls.AddRange(new Control[] { uxFromPropertySel, uxProperty, uxWorkDirSel, uxWorkDir });
            // AutoSize is turned off because the panel now gets the fixed height set just below.
            uxSource.AutoSize = false;
            SectionRows.Fit(uxSource, 160);
            // Tied to CheckedChanged so each combo is also disabled when another radio of the
            // group takes the check.
            uxFromPropertySel.CheckedChanged += delegate { uxProperty.Enabled = uxFromPropertySel.Checked; };
            uxWorkDirSel.CheckedChanged += delegate { uxWorkDir.Enabled = uxWorkDirSel.Checked; };
            uxProperty.Init(entity.ProjectData.Properties, null, false, null, false);
            uxWorkDir.Init(this, false);
        }

        private ExeCustomActionEntity _entity
        {
            get { return (ExeCustomActionEntity)_editingEntity; }
        }

        public override void ActivateSection()
        {
            base.ActivateSection();
            uxCommand.Validated += _OnValidated;
            // Click rather than CheckedChanged, so only user choices trigger _OnValidated and the
            // Checked changes in _Load do not.
            uxFromPropertySel.Click += _OnValidated;
            uxWorkDirSel.Click += _OnValidated;
            uxProperty.ListItemSelectionCommited += _OnValidated;
            uxWorkDir.SelectedFolderHasChanged += _OnValidated;
        }

        public override void DeactivateSection()
        {
            uxCommand.Validated -= _OnValidated;
            uxFromPropertySel.Click -= _OnValidated;
            uxWorkDirSel.Click -= _OnValidated;
            uxProperty.ListItemSelectionCommited -= _OnValidated;
            uxWorkDir.SelectedFolderHasChanged -= _OnValidated;
            base.DeactivateSection();
        }

        protected override void _Load()
        {
            base._Load();
            uxCommand.Text = _entity.Target.Value;
            uxFromPropertySel.Checked = _entity.SourceType.Value == ExecuteCustomActionEntity.SourceTypes.PropertyValue;
            uxWorkDirSel.Checked = _entity.SourceType.Value == ExecuteCustomActionEntity.SourceTypes.ExeWorkDir;
            // Enabled is set directly because CheckedChanged does not fire when Checked already
            // had the value assigned.
            uxProperty.Enabled = uxFromPropertySel.Checked;
            uxWorkDir.Enabled = uxWorkDirSel.Checked;
            // Both combos are loaded whatever the source type, so an inactive choice still shows
            // its stored value.
            uxProperty.SelectedTag = _entity.SourceFromPropertyValue.Value;
            uxWorkDir.SelectedFolder = _entity.WorkingDirectory.Value;
        }

        protected override void _Save()
        {
            base._Save();
            ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Target", _entity.Target, uxCommand.Text, SectionContext.NewSubContext(uxCommand.Name));
            // Only the chosen source's kind and value are written; the values of the other sources
            // stay in the entity as they were.
            if (uxFromPropertySel.Checked)
            {
                ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.SourceType", _entity.SourceType, ExecuteCustomActionEntity.SourceTypes.PropertyValue, SectionContext.NewSubContext(uxProperty.Name));
                // The as-cast stores null when the selected tag is not a PropertyEntity.
                ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Property", _entity.SourceFromPropertyValue, uxProperty.SelectedTag as PropertyEntity, SectionContext.NewSubContext(uxProperty.Name));
            }
            else if (uxWorkDirSel.Checked)
            {
                ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.SourceType", _entity.SourceType, ExecuteCustomActionEntity.SourceTypes.ExeWorkDir, SectionContext.NewSubContext(uxWorkDir.Name));
                ChangeBoxedHelper.ChangeBoxed("Commands.CustomActions.Modify.Directory", _entity.WorkingDirectory, uxWorkDir.SelectedFolder, SectionContext.NewSubContext(uxWorkDir.Name));
            }
        }
    }
}
