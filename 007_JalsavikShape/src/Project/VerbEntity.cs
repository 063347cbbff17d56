/*
 * Keeps one verb of a file extension as a boxed, serializable string that also serves as the
 * element name.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A verb of a file extension: WiX &lt;Verb Id&gt;.
	/// </summary>
	internal class VerbEntity : EntityBase, ISerializationContextAble {
		private Boxed<string> _verb;
		public Boxed<string> Verb { get { return _verb; } }

		public VerbEntity(SerializationContext sc, ExtensionEntity parent, string verb)
			: base(sc, parent) {
			// The verb argument is only the default for a new entity; when the context already
			// holds _verb, the saved value wins.
			_verb = new Boxed<string>("Verb", sc.Get("_verb", verb), this);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_verb", _verb.Value);
		}

		public override string ElementName { get { return _verb.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_verb);
		}
	}
}
