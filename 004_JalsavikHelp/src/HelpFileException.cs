namespace Jalsavik.Help
{
	/// <summary>
	/// The exception raised when a help file cannot be loaded or holds invalid data.
	/// </summary>
	public class HelpFileException : JalsavikException
	{
		public HelpFileException(string message)
			: base(message) {
		}

		public HelpFileException(string format, params object[] args)
			: base(format, args) {
		}
	}
}
