/*
 * Adds one localizable string to a variable. It is rebuilt from its own sub-context, saved as a
 * nested value under the same key and listed as a sub-element.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A variable with a fixed, localizable value.
	/// </summary>
	internal class StaticVariableEntity : VariableBaseEntity {
		private LocBoxed<string> _staticValue;
		public LocBoxed<string> StaticValue { get { return _staticValue; } }

		public StaticVariableEntity(SerializationContext sc, EntityBase parent)
			: base(sc, parent) {
			_staticValue = new LocBoxed<string>("StaticValue", sc.GetSubContext<LocBoxed<string>>("_staticValue"), "", this);
		}

		/// <summary>
		/// The whole LocBoxed is saved rather than its Value, which matches the sub-context the
		/// constructor reads.
		/// </summary>
		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_staticValue", _staticValue);
		}

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_staticValue);
		}
	}
}
