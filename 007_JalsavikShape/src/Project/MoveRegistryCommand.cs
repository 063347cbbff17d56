using System.Collections.Generic;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// Moves or copies registry values to another key. A move also works by creating copies and
	/// then removing the originals.
	/// </summary>
	internal class MoveRegistryCommand : CommandBase
	{
		private RegistryKeyEntity _newRegKey;
		private List<EntityBase> _regValuesToMove;
		private bool _copy;

		public MoveRegistryCommand(RegistryKeyEntity newRegKey, List<EntityBase> regValuesToMove, bool copy, Context context)
			: base((string)new LocString("Commands.Registry.Move"), CommandStatus.Hidden, CommandUndoable.Undoable, context)
		{
			Log.Debug("Creating MoveRegistryCommand.");
			this._newRegKey = newRegKey;
			this._copy = copy;
			this._regValuesToMove = regValuesToMove;
		}

		protected override void _DoExecute()
		{
			// We use subcommand lists to easily handle the undo-functions...
			CommandList commands = new CommandList();
			List<EntityBase> createdCopies = new List<EntityBase>();
			// firstly, we create copies of all original objects for the new registry key
			foreach (EntityBase original in this._regValuesToMove)
			{
				// Copies are created for every value whether this is a move or a copy.
				EntityBase createdCopy = (EntityBase)original.CreateCopy(this._newRegKey);
				createdCopies.Add(createdCopy);
				createdCopy.Linked = true;
			}
			// If we move instead of copy, then remove the originals from their previous parent
			if (!this._copy && this._regValuesToMove[0].Linked)
			{
				// The list must not be empty. The parent key of the first value is used for all of
				// them, and the originals are removed only if the first value is still linked.
				commands.Add(new RemoveSubEntityCommand<RegistryKeyEntity, EntityBase>((RegistryKeyEntity)this._regValuesToMove[0].ParentEntity, this._regValuesToMove, "remove", this._context));
			}
			// Add created copies to new parent
			commands.Add(new AddSubEntityCommand<RegistryKeyEntity, EntityBase>(createdCopies, this._newRegKey, "add", this._context));
			// Execute
			commands.Execute();
			// Add it to this command as sub command
			base._AddExecutedSubCommandList("move", commands);
			// Touch the new registry key to refresh any subscribers
			this._newRegKey.Touch();
		}

		protected override void _DoUndo()
		{
			// Undo all commands
			base._UndoSubCommandsList("move");
			// Touch the new registry key to refresh any subscribers
			this._newRegKey.Touch();
		}
	}
}
