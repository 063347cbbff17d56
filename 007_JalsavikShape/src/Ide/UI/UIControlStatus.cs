namespace Jalsavik.Shape.Ide.UI
{
	/// <summary>
	/// Describes what a UI control represents in Visual Studio
	/// </summary>
	internal enum UIControlStatus
	{
		/// <summary>
		/// Represents an unparsable control
		/// </summary>
		Invalid,

		/// <summary>
		/// Represents a dialog box
		/// </summary>
		Dialog,

		/// <summary>
		/// Represents a UI control laid over a dialog box
		/// </summary>
		Overlay,
	}
}
