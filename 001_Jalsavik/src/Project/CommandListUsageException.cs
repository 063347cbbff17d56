/*
 * A usage error tied to a CommandList; the message and list both go to CommandUsageException.
 */
namespace Jalsavik.Project {
	public class CommandListUsageException : CommandUsageException {
		public CommandListUsageException(string message, CommandList commandList) : base(message, commandList) {
		}
	}
}
