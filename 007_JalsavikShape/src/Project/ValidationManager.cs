using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Jalsavik.Shape.Project
{
	/// <summary>Checks a value; args are the extra arguments given to the box with the handler.</summary>
	public delegate bool ValidateHandler(object value, object[] args);

	/// <summary>
	/// A problem found in the model, with the element it concerns.
	/// </summary>
	internal class ValidationMessage : MessageBase
	{
		private IElement _element;

		public ValidationMessage(MessageType messageType, IElement element, string message)
			: base(messageType, "Validation", element != null ? element.ElementFullName : "", message)
		{
			_element = element;
		}

		public IElement Element { get { return _element; } }
	}

	/// <summary>
	/// Collects the problems that the entities report while their data is checked (before a build).
	/// </summary>
	internal class ValidationManager
	{
		private MessagesManager _messages;

		public ValidationManager() : this(new MessagesManager()) { }

		public ValidationManager(MessagesManager messages)
		{
			_messages = messages;
		}

		public MessagesManager Messages { get { return _messages; } }

		public void AddMessage(MessageType type, IElement element, string message)
		{
			Log.Debug("Validation {0} {1}: {2}", type, element != null ? element.ElementFullName : "", message);
			_messages.Add(new ValidationMessage(type, element, message));
		}

		/// <summary>
		/// True when the value (as text; null as "") matches the pattern args[0], with the
		/// RegexOptions in args[1] if given.
		/// </summary>
		public static bool TestRegex(object value, object[] args)
		{
			RegexOptions options = args.Length > 1 ? (RegexOptions)args[1] : RegexOptions.None;
			return Regex.IsMatch(value != null ? value.ToString() : "", (string)args[0], options);
		}
	}
}
