/*
 * A usage error tied to a CommandBase; the message and command both go to CommandUsageException.
 */
namespace Jalsavik.Project {
	public class CommandBaseUsageException : CommandUsageException {
		public CommandBaseUsageException(string message, CommandBase command) : base(message, command) {}
	}
}
