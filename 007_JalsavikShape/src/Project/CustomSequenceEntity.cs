/*
 * Sequence entry that points at one custom action; new entries are placed in
 * InstallExecuteSequence after InstallFiles. The action is kept as a saved reference that is
 * resolved through the serialization context after loading, and the entity takes part in the
 * project's reference bookkeeping (listing, renaming and retargeting).
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Schedules a custom action: WiX &lt;Custom Action&gt;condition&lt;/Custom&gt;. New entries
	/// run in InstallExecuteSequence after InstallFiles.
	/// </summary>
	internal class CustomSequenceEntity : SequenceEntity {
		private Boxed<CustomActionBaseEntity> _customAction;
		public Boxed<CustomActionBaseEntity> CustomAction { get { return _customAction; } }

		public CustomSequenceEntity(SerializationContext sc, SequencesEntity parent)
			: base(sc, parent, SequenceListEnum.InstallExecuteSequence, StandardActionsEnum.InstallFiles) {
			// Starts empty; the callback below fills the box once the saved reference is resolved.
			_customAction = new Boxed<CustomActionBaseEntity>("CustomAction", null, this);
			sc.GetReference<CustomActionBaseEntity>("_customAction", r => _customAction.SetValue(r), () => { });
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.AddReference("_customAction", _customAction.Value);
		}

		public override string DisplayName {
			// An entry without an action shows "<no action>" instead of failing on null.
			get { return _customAction.Value == null ? "<no action>" : _customAction.Value.DisplayName; }
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			// The action is added even when it is null.
			referencesList.Add(_customAction.Value);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			// an entry whose action is removed goes with it (CreateCommand_RemoveThisEntity)
			if (referencedEntity == _customAction.Value)
				return newReference == null ? null : new ChangeBoxedValueCommand<CustomActionBaseEntity>(_customAction, newReference as CustomActionBaseEntity, "change sequence action ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}
	}
}
