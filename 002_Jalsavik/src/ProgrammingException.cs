using System;
using System.Windows.Forms;

namespace Jalsavik
{
	#region Class:ProgrammingException

	/// <summary>
	/// Any derivative of this class signifies that there is an error in the code.
	/// Ideally these errors should have been filtered out by the programmer depending
	/// on the subsystem. But a lot of the time people can't anticipate if some subsystem
	/// has any fall outs or if some conditional must be checked prior to the subsystem execution.
	/// Regardless, derivatives of <c>Jalsavik.ProgrammingException</c> needs to be caught
	/// and addressed during development lifecycle.
	/// </summary>
	public class ProgrammingException : JalsavikException
	{
		public ProgrammingException(string message)
			: base(message)
		{
		}

		public ProgrammingException(int additionalStackTraceSkipCount, string message)
			: base(additionalStackTraceSkipCount, message)
		{ }

		/// <summary>
		/// A message without args binds to the plain ctor, so its braces stay literal. For example,
		/// ("Index {0} bad", 5) gives "Index 5 bad".
		/// </summary>
		public ProgrammingException(string message, params object[] args)
			: this(String.Format(message, args))
		{ }

		/// <summary>
		/// The message is formatted before the skip count is passed on. A malformed format string
		/// throws FormatException instead of this exception.
		/// </summary>
		public ProgrammingException(int additionalStackTraceSkipCount, string message, params object[] args)
			: this(additionalStackTraceSkipCount,String.Format(message, args))
		{ }

		/// <summary>
		/// This ctor only reads message from innerException. It ignores
		/// stackTrace of inner exception. and uses this exception stacktrace
		/// because we are throwing one exception type for all inner exception types
		/// </summary>
		public ProgrammingException(Exception innerException)
			: base(innerException.Message, innerException)
		{ }
	}

	#endregion
}
