/*
 * Records that a control listens for an event and which of its attributes that event drives. It
 * keeps two enum values, saved under _event and _attribute. Stored values override the constructor
 * arguments, and a copy is rebuilt from the two values under the new parent.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A control's subscription: WiX &lt;Subscribe Event Attribute&gt;.
	/// </summary>
	internal class UIControlSubscribe : EntityBase, ISerializationContextAble {
		/// <summary>
		/// _Unspecified comes first, so it is the enum's default value. The importer matches WiX
		/// attribute names against these member names with Enum.TryParse, so the spellings must
		/// agree.
		/// </summary>
		public enum AttributeType { _Unspecified, Text, Visible, Enabled, Progress, TimeRemaining, IndirectPropertyName, Property, Position, SelectionPath }

		private Boxed<UIControlEntity.EventType> _event;
		private Boxed<AttributeType> _attribute;

		public Boxed<UIControlEntity.EventType> Event { get { return _event; } }
		public Boxed<AttributeType> Attribute { get { return _attribute; } }

		public UIControlSubscribe(SerializationContext sc, UIControlEntity parent, UIControlEntity.EventType eventType, AttributeType attribute)
			: base(sc, parent) {
			_event = new Boxed<UIControlEntity.EventType>("Event", sc.Get("_event", eventType), this);
			_attribute = new Boxed<AttributeType>("Attribute", sc.Get("_attribute", attribute), this);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_event", _event.Value);
			sc.Add("_attribute", _attribute.Value);
		}

		public override object CreateCopy(EntityBase newParentEntity) {
			return new UIControlSubscribe(SerializationContext.Empty, (UIControlEntity)newParentEntity, _event.Value, _attribute.Value);
		}

		public override string ElementName { get { return "Subscribe"; } }
		/// <summary>
		/// For example, an event E driving the Text attribute shows as "E &gt; Text".
		/// </summary>
		public override string DisplayName { get { return _event.Value + " > " + _attribute.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_event);
			list.Add(_attribute);
		}
	}
}
