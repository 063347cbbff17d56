/*
 * Edits a file-change entity through a source path box, a target name box and an action list whose
 * five entries map one-to-one to the entity's action values. _Load copies entity values into the
 * controls. _Save pushes control values back through ChangeBoxedHelper.
 * _SetEntityDependantControlStates enables the source box only for copy and move. ActivateSection
 * and DeactivateSection attach and detach the same _OnValidated handler, so they are meant to be
 * called in pairs.
 */
using System;
using System.Windows.Forms;

using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
	internal partial class FileTargetChangeSubSection : FileBaseSubSection
	{
		public FileTargetChangeSubSection(FileTargetChangeEntity entity, Context context) : base(entity, context)
		{
			InitializeComponent();
		}

		public override void ActivateSection()
		{
			base.ActivateSection();
			uxSourceFilepath.Validated += _OnValidated;
			uxTargetFilename.Validated += _OnValidated;

			uxTargetAction.Validated += _OnValidated;
			// Committing a new action reaches _OnValidated at once, not only when focus leaves the
			// list.
			uxTargetAction.SelectionChangeCommitted += _OnValidated;
		}

		public override void DeactivateSection()
		{
			// Every handler added in ActivateSection is removed here, so a later activation does
			// not attach _OnValidated a second time.
			uxSourceFilepath.Validated -= _OnValidated;
			uxTargetFilename.Validated -= _OnValidated;

			uxTargetAction.Validated -= _OnValidated;
			uxTargetAction.SelectionChangeCommitted -= _OnValidated;

			base.DeactivateSection();
		}

		private FileTargetChangeEntity _entity { get { return (FileTargetChangeEntity)_editingEntity; } }


		protected override void _Load()
		{
			base._Load();
			uxSourceFilepath.Text = _entity.SourceFilepath.Value;
			uxTargetFilename.Text = _entity.Filename.Value;

			// An action outside these five cases leaves SelectedIndex unchanged.
			switch(_entity.Action.Value)
			{
				case FileTargetChangeEntity.ActionType.RemoveFile: uxTargetAction.SelectedIndex = 0; break;
				case FileTargetChangeEntity.ActionType.RemoveFileInstallOnly: uxTargetAction.SelectedIndex = 1; break;
				case FileTargetChangeEntity.ActionType.RemoveFileUninstallOnly: uxTargetAction.SelectedIndex = 2; break;
				case FileTargetChangeEntity.ActionType.CopyFile: uxTargetAction.SelectedIndex = 3; break;
				case FileTargetChangeEntity.ActionType.MoveFile: uxTargetAction.SelectedIndex = 4; break;
			}
		}


		protected override void _Save()
		{
			ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.Sourcefile", _entity.SourceFilepath, uxSourceFilepath.Text, uxSourceFilepath.Name);
			ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.TargetFilename", _entity.Filename, uxTargetFilename.Text, uxTargetFilename.Name);

			FileTargetChangeEntity.ActionType action = FileTargetChangeEntity.ActionType.RemoveFile;
			// Index 0 and any unlisted index, such as -1 when nothing is selected, fall back to
			// RemoveFile.
			switch(uxTargetAction.SelectedIndex)
			{
				case 1: action = FileTargetChangeEntity.ActionType.RemoveFileInstallOnly; break;
				case 2: action = FileTargetChangeEntity.ActionType.RemoveFileUninstallOnly; break;
				case 3: action = FileTargetChangeEntity.ActionType.CopyFile; break;
				case 4: action = FileTargetChangeEntity.ActionType.MoveFile; break;
			}
			ChangeBoxedHelper.ChangeBoxed("Commands.FileAction.Modify.Action", _entity.Action, action, uxTargetAction.Name);
		}


		protected override void _SetEntityDependantControlStates()
		{
			base._SetEntityDependantControlStates();

			// The source path is editable only when the action takes a source, for example
			// CopyFile enables it and RemoveFileInstallOnly disables it.
			uxSourceFilepath.Enabled = _entity.Action.Value == FileTargetChangeEntity.ActionType.CopyFile || _entity.Action.Value == FileTargetChangeEntity.ActionType.MoveFile;
		}
	}
}
