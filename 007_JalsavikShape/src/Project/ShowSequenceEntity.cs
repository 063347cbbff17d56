using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A named chain of dialogs shown one after the other (WiX &lt;Show Dialog&gt; per dialog).
	/// New chains run in InstallUISequence after CostFinalize.
	/// </summary>
	internal class ShowSequenceEntity : SequenceEntity {
		private Boxed<string> _name;
		private Boxed<List<UIDialogEntity>> _dialogs;

		public Boxed<string> Name { get { return _name; } }
		public Boxed<List<UIDialogEntity>> Dialogs { get { return _dialogs; } }

		/// <summary>
		/// The dialogs are saved as numbered references. Their slots are filled as the references
		/// resolve; the list is built once all have, leaving out any that were not found.
		/// </summary>
		public ShowSequenceEntity(SerializationContext sc, SequencesEntity parent)
			: base(sc, parent, SequenceListEnum.InstallUISequence, StandardActionsEnum.CostFinalize) {
			_name = new Boxed<string>("Name", sc.Get("_name", "New sequence"), this);
			List<UIDialogEntity> dialogs = new List<UIDialogEntity>();
			_dialogs = new Boxed<List<UIDialogEntity>>("Dialogs", dialogs, this);
			int count = sc.Get("_dialogCount", 0), pending = count;
			UIDialogEntity[] slots = new UIDialogEntity[count];
			for (int i = 0; i < count; i++) {
				int slot = i;
				System.Action done = () => {
					if (--pending == 0)
						foreach (UIDialogEntity d in slots)
							if (d != null) dialogs.Add(d);
				};
				sc.GetReference<UIDialogEntity>("_dialog" + i, r => { slots[slot] = r; done(); }, done);
			}
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_name", _name.Value);
			sc.Add("_dialogCount", _dialogs.Value.Count);
			for (int i = 0; i < _dialogs.Value.Count; i++)
				sc.AddReference("_dialog" + i, _dialogs.Value[i]);
		}

		public override string DisplayName { get { return _name.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_name);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			foreach (UIDialogEntity d in _dialogs.Value)
				referencesList.Add(d);
		}

		/// <summary>
		/// Replaces the dialog in the chain by the new one, or drops it when there is none.
		/// </summary>
		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			if (!_dialogs.Value.Contains(referencedEntity as UIDialogEntity))
				return base.CreateCommand_ChangeReference(referencedEntity, newReference);
			List<UIDialogEntity> newList = new List<UIDialogEntity>();
			foreach (UIDialogEntity d in _dialogs.Value)
				if (d != referencedEntity)
					newList.Add(d);
				else if (newReference is UIDialogEntity)
					newList.Add((UIDialogEntity)newReference);
			return new ChangeBoxedValueCommand<List<UIDialogEntity>>(_dialogs, newList, "change show sequence dialog ref");
		}
	}
}
