/*
 * Ordered group of commands that execute front to back and undo back to front as one unit. All
 * members must share one status, and the list's own status follows the most recently added
 * command, so a list built from Ready commands is Ready. Each run records in ProcessedCommandList
 * the commands that completed, letting a caller reverse a partial run, and member events are
 * forwarded as InternalDetails.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections;

namespace Jalsavik.Project {
	public class CommandList : ICommand, IEnumerable<CommandBase>, IEnumerable {
		public enum ActionType {
			ExecuteCommand,UndoCommand,
			InternalDetails
		}

		public delegate void PerformActionHandler(object sender, ActionType type, object details);

		private List<CommandBase> _commands = new List<CommandBase>();

		/// <summary>
		/// Enum default until the first Add; afterwards it mirrors the last added command's status.
		/// </summary>
		private CommandStatus _status;
		private bool _faulty;
		private CommandList _processedCommandList;
		public string _description;

		public CommandList() {
		}

		public CommandList(CommandBase command) {
			Add(command);
		}

		public CommandStatus Status {
			get {
				return _status;
			}
		}

		public bool Faulty {
			get {
				return _faulty;
			}
		}

		public bool Undoable {
			get {
				// An empty list counts as undoable.
				foreach (CommandBase c in _commands) {
					if (!c.Undoable) {
						return false;
					}
				}
				return true;
			}
		}

		public void Add(CommandBase command) {
			if (command.Status == CommandStatus.Uninitialized) {
				throw new CommandListUsageException("Command must NOT be uninitialized to be added", this);
			}
			// Compared with the first command, so a Ready command cannot join a list of Executed
			// ones.
			if (_commands.Count > 0 && _commands[0].Status != command.Status) {
				throw new CommandListUsageException("Command state must be the same as the other added commands", this);
			}
			_commands.Add(command);
			_status = command.Status;
		}

		public void AddLeft(CommandBase command) {
			if (command.Status == CommandStatus.Uninitialized) {
				throw new CommandListUsageException("Command must NOT be uninitialized to be added", this);
			}
			if (_commands.Count > 0 && _commands[0].Status != command.Status) {
				throw new CommandListUsageException("Command state must be the same as the other added commands", this);
			}
			// Used by Undo so that commands undone in reverse still end up in their original
			// order.
			_commands.Insert(0, command);
			_status = command.Status;
		}

		public int Count {
			get {
				return _commands.Count;
			}
		}

		IEnumerator<CommandBase> IEnumerable<CommandBase>.GetEnumerator() {
			foreach (CommandBase c in _commands) {
				yield return c;
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return ((IEnumerable<CommandBase>)this).GetEnumerator();
		}

		public IEnumerable<CommandBase> Reverse {
			get {
				for (int i = _commands.Count - 1; i >= 0; i--) {
					yield return _commands[i];
				}
			}
		}

		public CommandList Execute() {
			if (_status != CommandStatus.Ready) {
				throw new CommandListUsageException("CommandList must be ready to be execued", this);
			}

			// Rebuilt on every run; after a failure it holds exactly the commands executed before
			// the one that threw, all in Executed state.
			_processedCommandList = new CommandList();
			try {
				foreach (CommandBase c in this) {
					OnPerformAction(ActionType.ExecuteCommand, c);
					c.PerformAction += command_PerformAction;
					c.Execute();
					c.PerformAction -= command_PerformAction;
					_processedCommandList.Add(c);
				}
			}
			catch (Exception e) {
				// The status stays Ready on failure, so the whole list cannot be undone; only its
				// processed part can.
				_faulty = true;
				throw e;
			}
			_faulty = false;
			_status = CommandStatus.Executed;
			return this;
		}

		public void Undo() {
			if (_status != CommandStatus.Executed) {
				throw new CommandListUsageException("CommandList must be executed to be undone", this);
			}

			_processedCommandList = new CommandList();
			try {
				foreach (CommandBase c in Reverse) {
					OnPerformAction(ActionType.UndoCommand, c);
					c.PerformAction += command_PerformAction;
					c.Undo();
					c.PerformAction -= command_PerformAction;
					// Undoing [A, B, C] fully leaves the processed list as [A, B, C] again, now
					// Ready.
					_processedCommandList.AddLeft(c);
				}
			}
			catch (Exception e) {
				_faulty = true;
				throw e;
			}
			_faulty = false;
			_status = CommandStatus.Ready;
		}

		public CommandList ProcessedCommandList {
			get {
				return _processedCommandList;
			}
		}

		public string Description {
			get {
				// Without an explicit text the member descriptions are joined, e.g. "Move;
				// Resize".
				if (_description == null || _description.Length == 0) {
					StringBuilder sb = new StringBuilder();
					string sep = "";
					foreach (CommandBase cmd in _commands) {
						sb.Append(sep);
						sb.Append(cmd.Description);
						sep = "; ";
					}
					return sb.ToString();
				}
				return _description;
			}
			set {
				_description = value;
			}
		}

		public Context Context {
			get {
				if (_commands.Count > 0) {
					// The first command's context stands for the whole list; an empty list gives
					// null.
					return _commands[0].Context;
				}
				return null;
			}
		}

		public override string ToString() {
			return Description;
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

		private void command_PerformAction(object sender, CommandBase.ActionType type, object details) {
			if (_performAction != null)
				_performAction(sender, ActionType.InternalDetails, type.ToString() + "->" + details.ToString());
		}
	}
}
