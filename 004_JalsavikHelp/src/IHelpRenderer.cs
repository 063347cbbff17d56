namespace Jalsavik.Help
{
	/// <summary>
	/// A control that shows help: nothing, a whole document, or a single content element.
	/// </summary>
	public interface IHelpRenderer
	{
		void Render();
		void Render(HelpDocument doc);
		void Render(ContentBase content);
	}
}
