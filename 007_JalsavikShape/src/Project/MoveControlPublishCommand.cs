using Jalsavik.Project;

namespace Jalsavik.Shape.Project {
	/// <summary>
	/// Moves a publish, subscribe or condition entry of a control to a new index within its own
	/// list; the index is its final position after it has been taken out.
	/// </summary>
	internal class MoveControlPublishCommand : CommandBase {
		private UIControlEntity _control;
		private EntityBase _item;
		private int _newIndex;
		private int _oldIndex;

		public MoveControlPublishCommand(UIControlEntity control, EntityBase item, int newIndex, Context context)
			: base((string)new LocString("Commands.UI.Modify.Order"), CommandStatus.Ready, CommandUndoable.Undoable, context) {
			_control = control;
			_item = item;
			_newIndex = newIndex;
		}

		protected override void _DoExecute() {
			_oldIndex = _control.GetPositionOfSubEntity(_item);
			_control.RemoveSubEntityAsBase(_item);
			_control.AddSubEntityAsBase(_item, _newIndex);
			_control.Touch();
		}

		protected override void _DoUndo() {
			_control.RemoveSubEntityAsBase(_item);
			_control.AddSubEntityAsBase(_item, _oldIndex);
			_control.Touch();
		}
	}
}
