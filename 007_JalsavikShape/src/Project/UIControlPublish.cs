/*
 * Models one event a control publishes: the event kind, an argument that is either a referenced
 * entity or plain text, a condition, and a localized value for SetProperty. Loading and saving
 * split the argument over two keys. An entity goes under _argumentRef and text under _argument. On
 * load the text is read first, and a resolved reference then overrides it. Display names, element
 * listing and reference-change commands all branch on the same entity-or-text distinction.
 */
using System.Collections.Generic;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A control event: WiX &lt;Publish Event Value&gt;condition&lt;/Publish&gt;. The argument is a
	/// dialog, a custom action or a property (saved as a reference), or plain text. For
	/// SetProperty the value given to the property is PropertyValue.
	/// </summary>
	internal class UIControlPublish : EntityBase, ISerializationContextAble {
		private Boxed<UIControlEntity.EventType> _event;
		private Boxed<object> _argument;
		private Boxed<string> _condition;
		private LocBoxed<string> _propertyValue;

		public Boxed<UIControlEntity.EventType> Event { get { return _event; } }
		public Boxed<object> Argument { get { return _argument; } }
		public Boxed<string> Condition { get { return _condition; } }
		public LocBoxed<string> PropertyValue { get { return _propertyValue; } }

		public UIControlPublish(SerializationContext sc, UIControlEntity parent, UIControlEntity.EventType eventType)
			: base(sc, parent) {
			_event = new Boxed<UIControlEntity.EventType>("Event", sc.Get("_event", eventType), this);
			// The argument starts as the stored text or "". If a reference was saved too, the
			// callback below replaces it with the entity.
			_argument = new Boxed<object>("Argument", sc.Get<string>("_argument", ""), this);
			// "1" is the condition used when none is stored, and it is also the value for a new
			// publish.
			_condition = new Boxed<string>("Condition", sc.Get("_condition", "1"), this);
			_propertyValue = new LocBoxed<string>("PropertyValue", sc.GetSubContext<LocBoxed<string>>("_propertyValue"), "", this);
			sc.GetReference<EntityBase>("_argumentRef", r => _argument.SetValue(r), () => { });
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_event", _event.Value);
			// Only one of the two argument keys is written. Any non-entity argument is cast to
			// string.
			if (_argument.Value is EntityBase)
				sc.AddReference("_argumentRef", _argument.Value);
			else
				sc.Add("_argument", (string)_argument.Value);
			sc.Add("_condition", _condition.Value);
			sc.Add("_propertyValue", _propertyValue);
		}

		public override object CreateCopy(EntityBase newParentEntity) {
			UIControlPublish p = new UIControlPublish(SerializationContext.Empty, (UIControlEntity)newParentEntity, _event.Value);
			// The constructor takes only the event, so the argument, condition and localized
			// values are set on the new publish afterwards.
			p._argument.SetValue(_argument.Value);
			p._condition.SetValue(_condition.Value);
			p._propertyValue.Copy_SetValues(_propertyValue.Copy_GetValues());
			return p;
		}

		public override string ElementName { get { return "Publish"; } }

		public override string DisplayName {
			get {
				object a = _argument.Value;
				// With event NewDialog and a dialog entity this shows "NewDialog " plus the
				// dialog's DisplayName. With the text argument "[X]" it shows "NewDialog [X]".
				return _event.Value + " " + (a is EntityBase ? ((EntityBase)a).DisplayName : a);
			}
		}

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_event);
			list.Add(_condition);
			// The argument is not a sub-element; ElementReferences reports it when it is an
			// entity.
			list.Add(_propertyValue);
		}

		public override void ElementReferences(List<IElement> referencesList) {
			base.ElementReferences(referencesList);
			// For a text argument the as cast gives null, and that null is what gets added to the
			// list.
			referencesList.Add(_argument.Value as EntityBase);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_ChangeReference(EntityBase referencedEntity, EntityBase newReference) {
			// The comparison is by reference against the object argument, so it matches only when
			// the argument is that very entity.
			if (referencedEntity == _argument.Value)
				return new ChangeBoxedValueCommand<object>(_argument, newReference, "change publish argument ref");
			return base.CreateCommand_ChangeReference(referencedEntity, newReference);
		}

		public override Jalsavik.Project.CommandBase CreateCommand_RemoveThisEntity(EntityBase referencedEntity) {
			// The publish removes itself from its parent control. referencedEntity is not
			// consulted.
			return new RemoveSubEntityCommand<UIControlEntity, UIControlPublish>((UIControlEntity)ParentEntity, this, "subcmd: remove this");
		}
	}
}
