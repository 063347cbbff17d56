namespace Jalsavik.Shape.Project
{
	/// <summary>What ProjectManager.Load does for the IDE besides the error message: the recent list.</summary>
	internal partial class ProjectManager
	{
		static partial void _AddToRecentList(string filename)
		{
			PM.Get.Options.AddRecentProjectFile(filename);
		}
	}
}
