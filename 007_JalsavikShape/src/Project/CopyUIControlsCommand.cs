using System.Collections.Generic;
using Jalsavik.Project;
using System.Drawing;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Copies controls into a destination dialog, offset by _deltaMovement. CreatedControls is
	/// filled only after the command has executed.
	/// </summary>
	internal class CopyUIControlsCommand : CommandBase
	{
		private UIDialogEntityBase _sourceDialog;
		private UIDialogEntityBase _destinationDialog;
		private List<UIControlEntity> _controlsToCopy;
		private Size _deltaMovement;
		private List<UIControlEntity> _createdControls;
		private List<UIControlEntity> _removedControls;

		public List<UIControlEntity> CreatedControls { get { return this._createdControls; } }

		public CopyUIControlsCommand(UIDialogEntityBase destinationDialog, List<UIControlEntity> controlsToCopy, Size deltaMovement, Context context)
			: base((string)new LocString("Commands.UI.CopyControls"), CommandStatus.Hidden, CommandUndoable.Undoable,context)
		{
			// The list must not be empty, because the source dialog is taken from the first
			// control.
			this._sourceDialog = (UIDialogEntityBase)controlsToCopy[0].ParentEntity;
			this._destinationDialog = destinationDialog;
			this._controlsToCopy = controlsToCopy;
			this._deltaMovement = deltaMovement;
		}

		protected override void _DoExecute()
		{
			// Both lists are recreated on every execution, so a redo creates fresh copies instead
			// of reusing the ones removed by undo.
			this._createdControls = new List<UIControlEntity>();
			this._removedControls = new List<UIControlEntity>();
			foreach (UIControlEntity original in this._controlsToCopy)
			{
				// Create an actual copy
				UIControlEntity createdCopy = (UIControlEntity)original.CreateCopy(this._destinationDialog);
				// The location is offset, so a control at (10,20) with a delta of (5,5) is placed
				// at (15,25).
				this._createdControls.Add(createdCopy);
				// and move it somewhat
				createdCopy.SetAttributeDirectly("Location", createdCopy.Location + this._deltaMovement);
				// Add it to the new dialog
				this._destinationDialog.AddControl(createdCopy);
				// And mark it as linked
				createdCopy.Linked = true;
			}
			// Touch the destination dialog to refresh any subscribers
			this._destinationDialog.Touch();
		}

		protected override void _DoUndo()
		{
			// Undo unlinks each copy before removing it, which reverses the order used in execute.
			foreach (UIControlEntity createdCopy in this._createdControls)
			{
				// Remove it from the list
				createdCopy.Linked = false;
				this._destinationDialog.Controls.Remove(createdCopy);
			}
			// Touch the destination dialog to refresh any subscribers
			this._destinationDialog.Touch();
		}
	}
}
