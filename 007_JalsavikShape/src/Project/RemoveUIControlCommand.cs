/*
 * Removes one or more controls from a dialog as an undoable command. Execute unlinks and removes
 * them, and undo adds them back and relinks them.
 */
using System.Collections.Generic;
using Jalsavik.Shape.Project;
using Jalsavik.Project;
using Jalsavik.Shape.Ide.UI;

namespace Jalsavik.Shape.Project
{
	internal class RemoveUIControlCommand : CommandBase
	{
		private UIDialogEntityBase _dialog;
		private List<UIControlEntity> _controlsToRemove;

		/// <summary>
		/// Wraps the single control in a new list so that both constructors share one execute and
		/// undo path.
		/// </summary>
		public RemoveUIControlCommand(UIDialogEntityBase dialog, UIControlEntity controlToRemove, Context context)
			: base((string)new LocString("Commands.UI.Remove.Controls"), CommandStatus.Hidden, CommandUndoable.Undoable,context)
		{
			this._dialog = dialog;
			this._controlsToRemove = new List<UIControlEntity>();
			this._controlsToRemove.Add(controlToRemove);
		}

		public RemoveUIControlCommand(UIDialogEntityBase dialog, List<UIControlEntity> controlsToRemove, Context context)
			: base((string)new LocString("Commands.UI.Remove.Controls"), CommandStatus.Hidden, CommandUndoable.Undoable, context)
		{
			this._dialog = dialog;
			// The caller's list is kept as given, not copied.
			this._controlsToRemove = controlsToRemove;
		}

		protected override void _DoExecute()
		{
			foreach (UIControlEntity control in this._controlsToRemove)
			{
				// Remove control
				control.Linked = false;
				// Each control is unlinked before it is removed; undo reverses this order, adding
				// the control back before relinking it.
				this._dialog.Controls.Remove(control);
			}
			// Touch the destination dialog to refresh any subscribers
			this._dialog.Touch();
		}

		protected override void _DoUndo()
		{
			foreach (UIControlEntity control in this._controlsToRemove)
			{
				// Add removed control
				this._dialog.AddControl(control);
				control.Linked = true;
			}
			// Touch the destination dialog to refresh any subscribers
			this._dialog.Touch();
		}
	}
}
