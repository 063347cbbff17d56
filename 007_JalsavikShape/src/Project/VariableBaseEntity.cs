/*
 * Serves as the shared base of variable entities, holding a variable name and a localized
 * description that are loaded from and saved to a SerializationContext under the keys
 * _variableName and _description; the name is both element name and display name.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	internal abstract class VariableBaseEntity : EntityBase, ISerializationContextAble {
		private Boxed<string> _variableName;
		private LocBoxed<string> _description;

		public Boxed<string> VariableName { get { return _variableName; } }
		public LocBoxed<string> Description { get { return _description; } }

		public VariableBaseEntity(SerializationContext sc, EntityBase parent)
			: base(sc, parent) {
			// A new entity (empty context) under a VariablesEntity gets a fresh id from the
			// parent's IDManager with the prefix Variable; a loaded one, or one under another
			// parent, defaults to an empty name. Checking IsEmpty keeps loading from drawing ids
			// it would throw away.
			_variableName = new Boxed<string>("VariableName", sc.Get("_variableName", parent is VariablesEntity && sc.IsEmpty ? ((VariablesEntity)parent).IDManager.GetNewId("Variable") : ""), this);
			// The description is localized, so it is read as a sub-context and saved as the whole
			// LocBoxed object rather than a single value.
			_description = new LocBoxed<string>("Description", sc.GetSubContext<LocBoxed<string>>("_description"), "", this);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_variableName", _variableName.Value);
			sc.Add("_description", _description);
		}

		public override string ElementName { get { return _variableName.Value; } }
		public override string DisplayName { get { return _variableName.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_variableName);
			list.Add(_description);
		}
	}
}
