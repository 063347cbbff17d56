using System;

namespace Jalsavik.Help
{
	/// <summary>
	/// The Exception to be raised when HelpCompiler encouters an unresolvable error.
	/// </summary>
	public class HelpCompilerException : Exception
	{
		#region Extended Properties

		/// <summary>
		/// Set only by the constructor; a caller can read the message type but never change it
		/// after the exception is built.
		/// </summary>
		private HelpCompilerMessageType _type;
		/// <summary>
		/// Gets the type of this message.
		/// </summary>
		public HelpCompilerMessageType Type {
			get {
				return _type;
			}
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Creates a new instance of the HelpCompilerException class.
		/// </summary>
		/// <param name="type">An HelpCompilerMessageType value specifing the type of the message.</param>
		/// <param name="message">The message.</param>
		public HelpCompilerException(HelpCompilerMessageType type, string message)
			: base(message) {
			_type = type;
		}

		/// <summary>
		/// Creates a new instance of the HelpCompilerException class.
		/// </summary>
		/// <param name="type">An HelpCompilerMessageType value specifing the type of the message</param>
		/// <param name="message">A format string with optional placeholders.</param>
		/// <param name="args">Arguments for the placeholders of message.</param>
		public HelpCompilerException(HelpCompilerMessageType type, string message, params object[] args)
			: this(type, string.Format(message, args)) {
		}
		#endregion
	}
}
