using System;

namespace Jalsavik
{
	/// <summary>
	/// Thrown by Localization for unreadable language files and unparsable localized strings.
	/// </summary>
	public class LocalizationException : JalsavikException
	{
		public LocalizationException(string message) : base(message) { }
		public LocalizationException(string format, params object[] args) : base(format, args) { }
		public LocalizationException(string message, Exception innerException) : base(message, innerException) { }
	}

	/// <summary>
	/// Thrown when a localizable name or attribute is missing from the loaded language data.
	/// </summary>
	public class LocalizationNameNotFoundException : LocalizationException
	{
		public LocalizationNameNotFoundException(string message) : base(message) { }
		public LocalizationNameNotFoundException(string format, params object[] args) : base(format, args) { }
		public LocalizationNameNotFoundException(string message, Exception innerException) : base(message, innerException) { }
	}
}
