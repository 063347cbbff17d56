using System.Collections.Generic;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Sets several plain attributes of a control at once ("Text", "Visible", "Location", ...);
	/// undo puts back the values they had before.
	/// </summary>
	internal class ChangeUIControlAttributesCommand : CommandBase {
		private UIControlEntity _control;
		private Dictionary<string, object> _newValues;
		private Dictionary<string, object> _oldValues;

		public ChangeUIControlAttributesCommand(UIControlEntity control, Dictionary<string, object> attributes, string description, Context context)
			: base(description, CommandStatus.Ready, CommandUndoable.Undoable, context) {
			_control = control;
			_newValues = attributes;
		}

		protected override void _DoExecute() {
			_oldValues = new Dictionary<string, object>();
			foreach (KeyValuePair<string, object> kvp in _newValues) {
				_oldValues[kvp.Key] = _control.GetAttribute(kvp.Key);
				_control.SetAttributeDirectly(kvp.Key, kvp.Value);
			}
		}

		protected override void _DoUndo() {
			foreach (KeyValuePair<string, object> kvp in _oldValues)
				_control.SetAttributeDirectly(kvp.Key, kvp.Value);
		}
	}
}
