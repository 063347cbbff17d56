using Jalsavik.Project;
using Jalsavik.Shape.Ide.UI;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Adds a control to a dialog: the given one, or a new control of the given type.
	/// </summary>
	internal class CreateUIControlCommand : CommandBase {
		private UIDialogEntityBase _dialog;
		private UIControlEntity _control;

		public UIControlEntity CreatedControl { get { return _control; } }

		public CreateUIControlCommand(UIControlTypesEnum type, UIDialogEntityBase dialog, UIControlEntity control, Context context)
			: base((string)new LocString("Commands.UI.Add.Control", type), CommandStatus.Ready, CommandUndoable.Undoable, context) {
			_dialog = dialog;
			_control = control ?? new UIControlEntity(SerializationContext.Empty, dialog, type);
		}

		protected override void _DoExecute() {
			_dialog.AddControl(_control);
			_control.Linked = true;
			_dialog.Touch();
		}

		protected override void _DoUndo() {
			_control.Linked = false;
			_dialog.Controls.Remove(_control);
			_dialog.Touch();
		}
	}
}
