/*
 * Base for commands with a strict state cycle: a command starts Ready, Execute runs the subclass's
 * _DoExecute and moves it to Executed, and Undo runs _DoUndo and returns it to Ready. A subclass
 * may nest whole executed command lists under string keys during its execution, and it must undo
 * and remove each of them inside _DoUndo, because Execute refuses to start and Undo refuses to
 * finish while any remain. Progress is reported through PerformAction, with events from nested
 * lists forwarded as InternalDetails.
 */
using System.Collections.Generic;

namespace Jalsavik.Project {
	#region Types
	public abstract class CommandBase : ICommand {
		public enum ActionType {
			Execute,
			Undo,
			AddExecutedSubCommandList,
			UndoSubCommandList,
			InternalDetails
		}
		
		public delegate void PerformActionHandler(object sender, ActionType type, object details);
		#endregion

		#region Members
		private string _description = "";
		private CommandStatus _status;
		private bool _faulty;
		private CommandUndoable _undoable;
		private Dictionary<string,CommandList> _subCommands = new Dictionary<string, CommandList>();
		protected Context _context;
		#endregion

		#region Constructor
		/// <param name="description">The description of the command for the user</param>
		/// <param name="context">A context which is connected to this command. 
		/// Could be used in order to connect GUI controls to the command.
		/// </param>
		public CommandBase(string description, CommandStatus status, CommandUndoable undoable, Context context) {
			_description = description;
			// Goes through the property setter, so constructing with any status other than
			// Uninitialized or Ready throws.
			Status = status;
			_undoable = undoable;
			// A null context leaves Context null.
			if (context != null) {
				// Only store the root context (all controls in a top level form are initially hooked to that root context)
				_context = context.RootContext;
			}
		}
		#endregion

		// ----------------------------------
		// Public
		// ----------------------------------

		#region public Description : string
		public string Description {
			get {
				return _description;
			}
			protected set {
				_description = value;
			}
		}
		#endregion

		#region public Status : CommandStatus
		public CommandStatus Status {
			get {
				return _status;
			}
			set {
				// Callers may only set these two; Executed is reached solely through Execute.
				if (value != CommandStatus.Uninitialized && value != CommandStatus.Ready) {
					throw new CommandBaseUsageException("Status can only be set to uninitialized or ready", this);
				}
				_status = value;
			}
		}
		#endregion

		#region public Faulty : bool
		public bool Faulty {
			get {
				return _faulty;
			}
		}
		#endregion

		#region public Undoable : bool
		public bool Undoable {
			get {
				return _undoable == CommandUndoable.Undoable;
			}
		}
		#endregion

		#region public Context : Context
		/// <summary>
		/// The context given in the Command constructor
		/// </summary>
		public Context Context {
			get {
				return _context;
			}
		}
		#endregion

		#region public Execute() : CommandList
		public CommandList Execute() {
			Log.Info("Executing command {0} (\"{1}\").", GetType().Name, Description);
			if (_status != CommandStatus.Ready) {
				throw new CommandBaseUsageException("Command must be in ready state to be executed", this);
			}
			// Sub lists from an earlier run must all have been removed by _UndoSubCommandsList
			// before the command can run again.
			if (_subCommands.Count > 0) {
				throw new CommandBaseUsageException("There are still open subcommands not undone yet", this);
			}
			try {
				// The event fires before the work, so listeners see it even when _DoExecute then
				// throws.
				OnPerformAction(ActionType.Execute, Description);
				_DoExecute();
			}
			catch {
				// On failure the status stays Ready and the command is marked faulty, which
				// AddCommandToList in the controller rejects.
				_faulty = true;
				throw;
			}
			_faulty = false;
			_status = CommandStatus.Executed;
			// A one-element list holding this command, already in Executed state.
			return new CommandList(this);
		}
		#endregion

		#region public Undo()
		public void Undo() {
			Log.Info("Undoing command {0} (\"{1}\").", GetType().Name, Description);
			if (_status != CommandStatus.Executed) {
				throw new CommandBaseUsageException("Command must be in executed state to be undone", this);
			}
			if (_undoable != CommandUndoable.Undoable) {
				throw new CommandBaseUsageException("Command is NOT undoable", this);
			}
			try {
				OnPerformAction(ActionType.Undo, Description);
				_DoUndo();
			}
			catch {
				_faulty = true;
				throw;
			}
			// Checked after _DoUndo: an override that leaves any key registered ends here with an
			// exception while the status is still Executed.
			if (_subCommands.Count > 0) {
				throw new CommandBaseUsageException("There are still open subcommands not undone yet", this);
			}
			_faulty = false;
			_status = CommandStatus.Ready;
		}
		#endregion
		
		// ----------------------------------
		// Protected
		// ----------------------------------
		
		#region protected abstract _DoExecute()
		protected abstract void _DoExecute();
		#endregion
		
		#region protected abstract _DoUndo()
		protected abstract void _DoUndo();
		#endregion
		
		#region protected _AddExecutedSubCommandList(key,commandList)
		protected void _AddExecutedSubCommandList(string key, CommandList commandList) {
			if (commandList.Status != CommandStatus.Executed) {
				throw new CommandBaseUsageException("Command must be executed to be added", this);
			}
			OnPerformAction(CommandBase.ActionType.AddExecutedSubCommandList, key + " : " + commandList.ToString());
			// Dictionary.Add throws on a key already present, so each key holds one sub list until
			// it is undone.
			_subCommands.Add(key, commandList);
		}
		#endregion
		
		#region protected _UndoSubCommandsList(key)
		protected void _UndoSubCommandsList(string key) {
			OnPerformAction(CommandBase.ActionType.UndoSubCommandList, key);
			// The forwarding handler is attached only while the sub list undoes, so its
			// per-command events reach this command's listeners; the indexer throws if the key was
			// never added.
			_subCommands[key].PerformAction += new CommandList.PerformActionHandler(_subCommands_PerformAction);
			_subCommands[key].Undo();
			_subCommands[key].PerformAction -= new CommandList.PerformActionHandler(_subCommands_PerformAction);
			_subCommands.Remove(key);
		}
		#endregion

		public Dictionary<string, CommandList> GetSubCommandListInternal() {
			return _subCommands; 
		}

		private PerformActionHandler _performAction;
		public event PerformActionHandler PerformAction {
			add {
				lock (this) {
					_performAction += value;
				}
			}
			remove {
				lock (this) {
					_performAction -= value;
				}
			}
		}

		protected void OnPerformAction(ActionType type, object details) {
			if (_performAction != null)
				_performAction(this, type, details);
		}

		/// <summary>
		/// Keeps the original sender and builds details as the list's action name, an arrow, then
		/// the inner details' text.
		/// </summary>
		private void _subCommands_PerformAction(object sender, CommandList.ActionType type, object details) {
			if (_performAction != null)
				_performAction(sender, CommandBase.ActionType.InternalDetails, type.ToString() + "->" + details.ToString());
		}
	}
}
