/*
 * Stores the action and the condition text of one control condition. Both load from a context with
 * the action argument as default, are saved under the same keys, and are copied into a new
 * instance for another control.
 */
using System.Collections.Generic;
using Jalsavik.Shape.WixBase;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// A control condition: WiX &lt;Condition Action&gt;condition&lt;/Condition&gt; in a Control.
	/// </summary>
	internal class UIControlCondition : EntityBase, ISerializationContextAble {
		private Boxed<WixAET_Condition_Action_Enum> _action;
		private Boxed<string> _condition;

		public Boxed<WixAET_Condition_Action_Enum> Action { get { return _action; } }
		public Boxed<string> Condition { get { return _condition; } }

		public UIControlCondition(SerializationContext sc, UIControlEntity parent, WixAET_Condition_Action_Enum action)
			: base(sc, parent) {
			_action = new Boxed<WixAET_Condition_Action_Enum>("Action", sc.Get("_action", action), this);
			_condition = new Boxed<string>("Condition", sc.Get("_condition", ""), this);
		}

		public override void Save(SerializationContext sc) {
			base.Save(sc);
			sc.Add("_action", _action.Value);
			sc.Add("_condition", _condition.Value);
		}

		public override object CreateCopy(EntityBase newParentEntity) {
			// The copy starts from an empty context, so its action comes from the constructor
			// argument and only the condition text needs setting afterwards.
			UIControlCondition c = new UIControlCondition(SerializationContext.Empty, (UIControlEntity)newParentEntity, _action.Value);
			c._condition.SetValue(_condition.Value);
			return c;
		}

		public override string ElementName { get { return "Condition"; } }
		/// <summary>
		/// Example: the action appears as its enum name, followed by ": " and the condition text.
		/// </summary>
		public override string DisplayName { get { return _action.Value + ": " + _condition.Value; } }

		public override void ElementSubElements(List<IElement> list) {
			base.ElementSubElements(list);
			list.Add(_action);
			list.Add(_condition);
		}
	}
}
