/*
 * Coordinates command execution with undo and redo. Commands are collected into a pending
 * CommandList, executed as one unit and then pushed onto the undo stack; undoing moves a list to
 * the redo stack and redoing moves it back, while any new execution clears the redo stack. Both
 * directions run through a guard that rejects nested runs and, when a list fails partway, reverses
 * the commands it already processed before rethrowing. Listeners learn of undo or redo
 * availability through CanUndoRedoHasChanged and of every step, including forwarded inner details,
 * through the internal PerformAction event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Jalsavik.Project {
	public class CommandController {
		internal enum ActionType {
			AddCommandToList,ExecuteCommandList,UndoCommandList,RedoCommandList,Reset,BeforeException,AfterAction,
			InternalDetails
		}

		public delegate void CanUndoRedoHasChangedHandler(CommandController commandController);
		internal delegate void PerformActionHandler(object sender, bool majorAction, ActionType type, object details);

		/// <summary>
		/// Pending list that AddCommandToList fills and _ExecuteCommandList runs; replaced by a
		/// fresh list after each successful run or Reset.
		/// </summary>
		private CommandList _currentCommandList;
		private Stack<CommandList> _undoStack; 
		private Stack<CommandList> _redoStack;
		/// <summary>
		/// Set for the length of one list run; another run started meanwhile, for example from an
		/// event handler, is rejected.
		/// </summary>
		private bool _commandRunning;
		private AsyncOnIdleHasChangedScheduler _asyncHasChanged;

		public AsyncOnIdleHasChangedScheduler AsyncScheduler {
			get {
				return _asyncHasChanged;
			}
		}

		public CommandController() {
			Log.Debug("Creating CommandController.");
			_currentCommandList = new CommandList();
			_undoStack = new Stack<CommandList> ();
			_redoStack = new Stack<CommandList> ();
			_commandRunning = false;
			_asyncHasChanged = new AsyncOnIdleHasChangedScheduler();
		}

		private void _SafelyExecuteCommandList(CommandList commandList) { 
			if (_commandRunning) {
				string message = string.Format("Nested command found: Another command was still running while trying to execute new command \"{0}\"", commandList.Description);
				// Listeners are told before the throw, and pending window messages are processed
				// once.
				OnPerformAction(ActionType.BeforeException, message);
				Application.DoEvents();
				throw new CommandControllerUsageException(message);
			}

			_commandRunning = true;
			try {
				commandList.PerformAction += commandList_PerformAction;
				commandList.Execute();
				commandList.PerformAction -= commandList_PerformAction;
			}
			catch (Exception e) {
				Log.Error("CommandController: ERROR executing command list \"{0}\" (\"{1}\").", commandList.Description, e.ToString());
				// The flag is cleared before compensating, so the controller accepts new runs
				// after the rethrow.
				_commandRunning = false;
				// ProcessedCommandList holds the commands that finished before the failure: with
				// [A, B, C] where B throws it is [A], already Executed, so its Undo reverts A
				// alone.
				if (commandList.ProcessedCommandList.Count > 0) {
					commandList.ProcessedCommandList.Undo();
				}
				throw e;
			}
			_commandRunning = false;
		}

		private void _SafelyUndoCommandList(CommandList commandList) {
			if (_commandRunning) {
				string message = string.Format("Nested command found: Another command was still running while trying to execute new command \"{0}\"", commandList.Description);
				OnPerformAction(ActionType.BeforeException, message);
				Application.DoEvents();
				throw new CommandControllerUsageException(message);
			}
			
			_commandRunning = true;
			try {
				commandList.PerformAction += commandList_PerformAction;
				commandList.Undo();
				commandList.PerformAction -= commandList_PerformAction;
			}
			catch (Exception e) {
				Log.Error("CommandController: ERROR undoing command list \"{0}\" (\"{1}\").", commandList.Description, e.ToString());
				_commandRunning = false;
				// Mirrors execution: undoing [A, B, C] runs C first, so if B fails the processed
				// list is [C], now Ready, and executing it restores C.
				if (commandList.ProcessedCommandList.Count > 0) {
					commandList.ProcessedCommandList.Execute();
				}
				throw e;
			}
			_commandRunning = false;
		}

		public void AddCommandsToList(List<CommandBase> commands) {
			// Null entries are skipped; the rest pass AddCommandToList's checks one by one, so a
			// rejected entry leaves the earlier ones added.
			foreach (CommandBase command in commands) {
				if (command != null) {
					AddCommandToList(command);
				}
			}
		}

		public void AddCommandToList(CommandBase command) {
			if (command == null) {
				return; // Don't add an inactive command
			}
			if (command.Status != CommandStatus.Ready) {
				throw new CommandControllerUsageException("Command must be ready to be added");
			}
			if (command.Faulty) {
				throw new CommandControllerUsageException("Command must NOT be faulty to be added");
			}
			// A list whose execution failed stays current and faulty, so nothing can be added
			// until Reset.
			if (_currentCommandList.Faulty) {
				throw new CommandControllerUsageException("CommandList must NOT be faulty to add a command");
			}
			// A current list that is not Ready is replaced first, so a new command never joins a
			// list in another state.
			if (_currentCommandList.Status != CommandStatus.Ready) {
				_currentCommandList = new CommandList();
			}
			OnPerformAction(ActionType.AddCommandToList, command);
			_currentCommandList.Add(command);
		}

		private void _ExecuteCommandList() {
			if (_currentCommandList.Count == 0) {
				return; // Do nothing when command list is empty
			}
			if (_currentCommandList.Count > 1) {
				Log.Info("CommandController: Executing command list with {0} commands.", _currentCommandList.Count);
			}
			OnPerformAction(ActionType.ExecuteCommandList, _currentCommandList);
			// If this throws, both stacks stay unchanged and the failed list remains current.
			_SafelyExecuteCommandList(_currentCommandList);
			// Any new execution discards the redo history.
			_redoStack.Clear();
			_undoStack.Push(_currentCommandList);
			_currentCommandList = new CommandList();
			OnPerformAction(ActionType.AfterAction, null);
			_CheckIfCanUndoRedoHasChanged();
		}

		public void ExecuteCommandList(string customDescription) {
			// The description is set even when the pending list is empty and nothing runs.
			_currentCommandList.Description = customDescription;
			_ExecuteCommandList();
		}

		public void ExecuteCommand(CommandBase command) {
			// Runs together with any commands already pending, as one list.
			AddCommandToList(command);
			_ExecuteCommandList();
		}

		public Context UndoLastCommandList() {
			if (!CanUndo) {
				throw new CommandControllerUsageException("Controller can't undo: There is nothing to undo.");
			}
			CommandList commandList = _undoStack.Peek();
			OnPerformAction(CommandController.ActionType.UndoCommandList, commandList);
			// The list is popped only after a successful undo, so on failure it stays on the undo
			// stack.
			_SafelyUndoCommandList(commandList);
			_redoStack.Push(_undoStack.Pop());
			_CheckIfCanUndoRedoHasChanged();
			OnPerformAction(CommandController.ActionType.AfterAction, null);
			return commandList.Context;
		}

		public Context UndoLastCommandList(int count) {
			Context context = null;
			// A count of zero or less returns null; a count deeper than the stack undoes
			// everything there and then throws.
			while (count-- > 0) {
				context = UndoLastCommandList();
			}
			return context;
		}

		public Context RedoNextCommandList() {
			if (!CanRedo) {
				throw new CommandControllerUsageException("Controller can't redo: There is nothing to redo.");
			}
			CommandList commandList = _redoStack.Peek();
			OnPerformAction(CommandController.ActionType.RedoCommandList, commandList);
			_SafelyExecuteCommandList(commandList);
			_undoStack.Push(_redoStack.Pop());
			_CheckIfCanUndoRedoHasChanged();
			OnPerformAction(CommandController.ActionType.AfterAction, null);
			return commandList.Context;
		}

		public Context RedoNextCommandList(int count) {
			Context context = null;
			while (count-- > 0) {
				context = RedoNextCommandList();
			}
			return context;
		}

		public List<string> GetUndoCommandDescriptions() {
			List<string> result = new List<string>();
			// Stack enumeration yields the top first, so the most recent list's description comes
			// first.
			foreach (CommandList list in _undoStack) {
				result.Add(list.Description);
			}
			return result;
		}

		public List<string> GetRedoCommandDescriptions() {
			List<string> result = new List<string>();
			foreach (CommandList list in _redoStack) {
				result.Add(list.Description);
			}
			return result;
		}

		private CanUndoRedoHasChangedHandler _canUndoRedoHasChanged;
		private bool _lastCanUndo;
		private bool _lastCanRedo;
		public event CanUndoRedoHasChangedHandler CanUndoRedoHasChanged {
			add {
				lock (this) {
					_canUndoRedoHasChanged += value;
				}
			}
			remove {
				lock (this) {
					_canUndoRedoHasChanged -= value;
				}
			}
		}

		private void _CheckIfCanUndoRedoHasChanged() {
			// Fires only when a flag flips, such as the first execution taking CanUndo from false
			// to true; later pushes stay silent.
			if (_lastCanUndo != CanUndo || _lastCanRedo != CanRedo) {
				if (_canUndoRedoHasChanged != null)
					_canUndoRedoHasChanged(this);
			}
			_lastCanUndo = CanUndo;
			_lastCanRedo = CanRedo;
		}

		public bool CanUndo {
			get {
				return _undoStack.Count > 0;
			}
		}

		public bool CanRedo {
			get {
				return _redoStack.Count > 0;
			}
		}

		public void Reset() {
			_currentCommandList = new CommandList();
			_undoStack.Clear();
			_redoStack.Clear();
			_CheckIfCanUndoRedoHasChanged();
			OnPerformAction(ActionType.Reset, null);
		}

		internal Stack<CommandList> GetUndoStackInternal() {
			return _undoStack;
		}

		internal Stack<CommandList> GetRedoStackInternal() {
			return _redoStack;
		}

		internal CommandList GetCurrentCommandListInternal() {
			return _currentCommandList;
		}

		private PerformActionHandler _performAction;
		internal event PerformActionHandler PerformAction {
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

		internal void OnPerformAction(ActionType type, object details) {
			if (_performAction != null)
				_performAction(this, true, type, details);
		}

		/// <summary>
		/// Forwards a list's event as a minor action (majorAction false) with details such as
		/// ExecuteCommand, an arrow, then the item's text.
		/// </summary>
		private void commandList_PerformAction(object sender, CommandList.ActionType type, object details) {
			if (_performAction != null)
				_performAction(sender, false, ActionType.InternalDetails, type.ToString() + "->" + details.ToString());
		}
	}
}
