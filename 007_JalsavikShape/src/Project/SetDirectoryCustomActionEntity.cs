/*
 * A custom action that assigns a localized value to a chosen folder. The folder is held as a
 * reference, restored through callbacks, saved with AddReference and reported in
 * ElementReferences. The value is a LocBoxed string loaded from its own sub-context. ValidateData
 * reports an error whenever no folder is chosen.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape.Project
{
	//-------------------------------------------------------
	internal class SetDirectoryCustomActionEntity : CustomActionBaseEntity
	{
		private Boxed<FolderEntityBase> _dirToSet;
		private readonly LocBoxed<String> _value;

		public Boxed<FolderEntityBase> DirectoryToSet { get { return _dirToSet; } }
		public LocBoxed<String> ValueToSet { get { return _value; } }

		public SetDirectoryCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity)
		: this(sc, customActionsEntity, null)
		{
			_EnsureLoadConstructor(sc);
		}

		public SetDirectoryCustomActionEntity(SerializationContext sc, CustomActionsEntity customActionsEntity, String defaultCAName)
		: base(sc, customActionsEntity, defaultCAName)
		{
			Log.CI();
			// Either callback creates the box, holding the resolved folder or null, so
			// _dirToSet.Value can be read later.
			sc.GetReference<FolderEntityBase>("_dirToSet",
				(FolderEntityBase value) => {
					_dirToSet = new Boxed<FolderEntityBase>("DirectoryToSet", value, this);
				},
				() => {
					_dirToSet = new Boxed<FolderEntityBase>("DirectoryToSet", null, this);
				});
			// The value starts as "" when the context has no "_value" sub-context.
			_value = new LocBoxed<String>("ValueToSet",
				sc.GetSubContext<LocBoxed<String>>("_value"),
				"",
				this);
		}

		public override void Save(SerializationContext sc)
		{
			base.Save(sc);
			sc.AddReference("_dirToSet", _dirToSet.Value);
			sc.Add("_value", _value);
		}

		public override void ValidateData(ValidationManager validationManager)
		{
			base.ValidateData(validationManager);
			// Unlike the execute actions, a folder is always required here.
			if (_dirToSet.Value == null)
				validationManager.AddMessage(MessageType.Error, _dirToSet, "Directory not set");
		}

		//------------------[ IElement ]------------------

		public override void ElementSubElements(List<IElement> list)
		{
			base.ElementSubElements(list);
			// Only the value is a child element; the folder goes in ElementReferences.
			list.Add(_value);
		}
		public override void ElementReferences(List<IElement> referencesList)
		{
			base.ElementReferences(referencesList);
			referencesList.Add(_dirToSet.Value);
		}
		public override Jalsavik.Project.CommandBase
		CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference)
		{
			// The folder is the only reference this method accepts. Any other entity throws
			// ProgrammingException instead of falling back to the base, so callers may pass only
			// the entity currently referenced.
			if (referencedEntity == _dirToSet.Value)
				return new ChangeBoxedValueCommand<FolderEntityBase>(_dirToSet, newReference as FolderEntityBase, "subcmd: change ref dirtoset");
			else
				throw new ProgrammingException("Unknown entity type");
		}

		public override Jalsavik.Project.CommandBase
		CreateCommand_RemoveThisEntity(EntityBase referencedEntity)
		{
			// Builds a command that removes this action from its parent CustomActionsEntity.
			return new RemoveSubEntityCommand<CustomActionsEntity, SetDirectoryCustomActionEntity>(
				(CustomActionsEntity)ParentEntity, this, "subcmd: remove setdirca");
		}
	}
}
