/*
 * Extends the execute action with an optional working-directory folder. The folder is restored as
 * a reference, saved with AddReference, and reported in ElementReferences so that
 * CreateCommand_ChangeReference can redirect it. ValidateData requires the folder only when
 * SourceType is ExeWorkDir.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal class ExeCustomActionEntity : ExecuteCustomActionEntity
	{
		private Boxed<FolderEntityBase> _workingDirectory;

		public Boxed<FolderEntityBase> WorkingDirectory { get { return _workingDirectory; } }

		public ExeCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity)
		: this(sc, customActionsEntity, null)
		{
			_EnsureLoadConstructor(sc); 
		}

		public ExeCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity, String defaultCAName)
		: base(sc, customActionsEntity, defaultCAName)
		{
			Log.Debug("Init/Load ExeCustomActionEntity.");
			// Either callback builds the box: one holds the resolved folder and the other holds
			// null, so later code can read _workingDirectory.Value.
			sc.GetReference<FolderEntityBase>("_workingDirectory",
				(FolderEntityBase r) => {
					_workingDirectory = new Boxed<FolderEntityBase>("WorkingDirectory", r, this);
				},
				() => {
					_workingDirectory = new Boxed<FolderEntityBase>("WorkingDirectory", null, this);
				});
		}

		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			// The folder is stored as a reference, not a copy, and may be null.
			sc.AddReference("_workingDirectory", _workingDirectory.Value);
		}

		public override void ValidateData(ValidationManager validationManager)
		{
			base.ValidateData(validationManager);
			// Only ExeWorkDir requires a folder. For example, FromFile with no folder passes this
			// check and is judged only by the base file rule.
			if (_sourceType.Value == SourceTypes.ExeWorkDir && _workingDirectory.Value == null)
				validationManager.AddMessage(MessageType.Error, _workingDirectory, "Working directory must be selected");
		}

		public override void ElementReferences(List<IElement> referencesList)
		{
			base.ElementReferences(referencesList);
			// The value may be null when no folder is chosen.
			referencesList.Add(_workingDirectory.Value);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference)
		{
			// Matching is by reference equality. Any other entity goes to the base, which handles
			// the three source references.
			if (_workingDirectory.Value == referencedEntity)
				return new ChangeBoxedValueCommand<FolderEntityBase>(_workingDirectory, newReference as FolderEntityBase,
					"CreateCommand_ChangeReference _workingDirectory");
			else
				return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_RemoveThisEntity(EntityBase referencedEntity)
		{
			// The removal command is typed with this subclass and acts on the parent
			// CustomActionsEntity.
			return new RemoveSubEntityCommand<CustomActionsEntity, ExeCustomActionEntity>(
				(CustomActionsEntity)ParentEntity, this, "sub cmd: remove ExeCustomActionEntity");
		}
	}
}
