namespace Jalsavik.Help
{
	/// <summary>
	/// The part of the help compiler a message comes from.
	/// </summary>
	public enum HelpCompilerMessageType
	{
		General,
		Source,
		Link,
		EmbeddedFile,
		Output
	}
}
