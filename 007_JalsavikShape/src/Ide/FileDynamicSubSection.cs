/*
 * A property page for a FileDynamicEntity that shows its source folder, filename filter, overwrite
 * flag and include-subfolders flag. _Load copies the entity's values into the controls and _Save
 * writes each control back through ChangeBoxedHelper under its own command key. ActivateSection
 * hooks the editing controls to the base class's _OnValidated handler, and DeactivateSection
 * unhooks them, so the calls must come in pairs.
 */
using System;
using System.Windows.Forms;
using Jalsavik.Shape.Project;
using System.IO;

namespace Jalsavik.Shape.Ide
{
    [SubSection(typeof(FileDynamicEntity), false)]
    internal partial class FileDynamicSubSection : FileBaseSubSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileDynamicSubSection"/> class.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="context">The context.</param>
        public FileDynamicSubSection(FileDynamicEntity entity, Context context)
            : base(entity, context)
        {
            InitializeComponent();
            // Clears the base-class flag _enableGuidEdit for this subsection.
            _enableGuidEdit = false;
        }

        public override void ActivateSection()
        {
            base.ActivateSection();

            // Radio buttons and the checkbox also hook Click, so a change counts at once rather
            // than only when focus leaves the control.
            uxDynSource.Validated += new EventHandler(_OnValidated);
            uxFilter.Validated += new EventHandler(_OnValidated);
            uxResolveTypeOverwrite.Validated += new EventHandler(_OnValidated);
            uxResolveTypeOverwrite.Click += new EventHandler(_OnValidated);
            uxResolveTypeKeep.Validated += new EventHandler(_OnValidated);
            uxResolveTypeKeep.Click += new EventHandler(_OnValidated);
            uxSubF.Click += new EventHandler(_OnValidated);
        }

        public override void DeactivateSection()
        {
            // A new delegate to the same instance method compares equal, so each -= removes the
            // matching += handler; missed removals would stack duplicate handlers on reactivation.
            uxDynSource.Validated -= new EventHandler(_OnValidated);
            uxFilter.Validated -= new EventHandler(_OnValidated);
            uxResolveTypeOverwrite.Validated -= new EventHandler(_OnValidated);
            uxResolveTypeOverwrite.Click -= new EventHandler(_OnValidated);
            uxResolveTypeKeep.Validated -= new EventHandler(_OnValidated);
            uxResolveTypeKeep.Click -= new EventHandler(_OnValidated);
            uxSubF.Click -= new EventHandler(_OnValidated);
            base.DeactivateSection();
        }

        /// <summary>
        /// Throws InvalidCastException if _editingEntity is not a FileDynamicEntity.
        /// </summary>
        private FileDynamicEntity _entity { get { return (FileDynamicEntity)_editingEntity; } }
        /// <summary>
        /// Perform Load actions
        /// </summary>
        protected override void _Load()
        {
            base._Load();

            uxDynSource.Text = _entity.DynamicSourceFolder.Value;
            uxFilter.Text = _entity.Filename.Value;
            // ResolveType true means overwrite and false means keep, so exactly one radio button
            // is checked.
            uxResolveTypeKeep.Checked = !_entity.ResolveType.Value;
            uxResolveTypeOverwrite.Checked = _entity.ResolveType.Value;
            uxSubF.Checked = _entity.IncludeSubFolders.Value;
        }

        /// <summary>
        /// Perform Save actions.
        /// </summary>
        protected override void _Save()
        {
            ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.DynamicFolder", _entity.DynamicSourceFolder, uxDynSource.Text, uxDynSource.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.DynamicFilter", _entity.Filename, uxFilter.Text, uxFilter.Name);
            // The last argument is a control name; these two settings pass the enclosing panel
            // names instead.
            ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.ResolveType", _entity.ResolveType, uxResolveTypeOverwrite.Checked, uxDynAdvP.Name);
            ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.IncludeSubFolders", _entity.IncludeSubFolders, uxSubF.Checked, uxDynSettingsP.Name);
        }

        private void uxSelSrcFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Directory.Exists is false for null, empty or missing paths, and then the dialog
            // keeps its default start folder.
            if (Directory.Exists(_entity.DynamicSourceFolder.Value))
            {
                dialog.SelectedPath = _entity.DynamicSourceFolder.Value;
            }

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                uxDynSource.Text = dialog.SelectedPath;
                // Setting Text in code raises no Validated event, so the handler is called
                // directly.
                _OnValidated();
            }
        }
    }
}
