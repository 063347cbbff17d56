/*
 * Declares two exception types for command-line messages and errors; each can also build its text
 * from a format template and arguments.
 */
using System;

namespace Jalsavik {
	public class CommandLineMessageException : Exception {
		public CommandLineMessageException(string message) : base(message) {}
		/// <summary>
		/// Literal braces in message must be doubled here, or string.Format throws FormatException.
		/// </summary>
		public CommandLineMessageException(string message, params object[] args) : base(string.Format(message, args)) {}
	}


	public class CommandLineErrorException : Exception {
		public CommandLineErrorException(string message) : base(message) {}
		public CommandLineErrorException(string message, params object[] args) : base(string.Format(message, args)) {}
	}
}
