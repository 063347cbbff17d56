/*
 * File extension under a ProgId, holding its verbs as sub-entities. The constructor reads the
 * extension and the advertise flag and rebuilds the verbs from the "_subEntities" list that the
 * base Save writes, linking each one. DisplayName adds the dot back for display.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A file extension of a ProgId (WiX &lt;Extension Id Advertise&gt;) with its verbs. The
	/// extension is stored without the leading dot.
	/// </summary>
	internal class ExtensionEntity : ListEntityBase<VerbEntity>, ISerializationContextAble {
		private Boxed<string> _extension;
		private Boxed<bool> _advertise;

		public Boxed<string> Extension { get { return _extension; } }
		public Boxed<bool> Advertise { get { return _advertise; } }

		public ExtensionEntity(SerializationContext sc, ProgIdEntity parent, string extension)
			: base(sc, parent) {
			// The extension argument is only used when the context has no saved "_extension".
			_extension = new Boxed<string>("Extension", sc.Get("_extension", extension), this);
			_advertise = new Boxed<bool>("Advertise", sc.Get("_advertise", false), this);
			foreach (SerializationContext vsc in sc.GetEnumerable<SerializationContext>("_subEntities")) {
				// Each verb is created with this extension as parent and null as its third
				// argument, then linked as it is added.
				VerbEntity v = new VerbEntity(vsc, this, null);
				SubEntities.Add(v);
				v.Linked = true;
			}
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_extension", _extension.Value);
			sc.Add("_advertise", _advertise.Value);
		}

		public override string ElementName { get { return _extension.Value; } }
		/// <summary>
		/// E.g. a stored "txt" is shown as ".txt".
		/// </summary>
		public override string DisplayName { get { return "." + _extension.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_extension);
			list.Add(_advertise);
		}
	}
}
