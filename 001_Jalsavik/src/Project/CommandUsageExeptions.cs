/*
 * Exceptions for misuse of the command classes, optionally carrying the command or command list
 * whose rules were broken; ToString returns only the message, without type or stack trace.
 */
namespace Jalsavik.Project {
	public abstract class CommandUsageException : JalsavikException {
		private CommandBase _concerningCommand;
		private CommandList _concerningCommandList;

		public CommandUsageException(string message) : base (message) {

		}

		/// <summary>
		/// Each constructor fills at most one reference and leaves the other null.
		/// </summary>
		public CommandUsageException(string message, CommandBase command) : base (message) {
			_concerningCommand = command;
		}

		public CommandUsageException(string message, CommandList commandList) : base (message) {
			_concerningCommandList = commandList;
		}

		public CommandBase ConcerningCommand {
			get {
				return _concerningCommand;
			}
		}
		public CommandList ConcerningCommandList {
			get {
				return _concerningCommandList;
			}
		}

		public override string ToString() {
			return Message;
		}
	}

	public class CommandControllerUsageException : CommandUsageException {
		public CommandControllerUsageException(string message) : base(message) {

		}
	}
}
