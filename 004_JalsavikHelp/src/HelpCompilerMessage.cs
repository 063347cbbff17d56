namespace Jalsavik.Help
{
	/// <summary>
	/// A class encapsulating a HelpCompiler message.
	/// </summary>
	public class HelpCompilerMessage : MessageBase
	{

		#region Constructors

		/// <summary>
		/// Creates a new instance of the HelpCompilerMessage class.
		/// </summary>
		/// <param name="messageType">A MessageType value specifing the type of the message.</param>
		/// <param name="source">An HelpCompilerMessageType value specifing the type of the message.</param>
		/// <param name="message">The message.</param>
		public HelpCompilerMessage(MessageType messageType, HelpCompilerMessageType source, string message)
			: base(messageType, "HelpCompiler", source.ToString(), message) {
		}
		#endregion
	}
}
