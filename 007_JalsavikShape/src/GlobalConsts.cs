namespace Jalsavik.Shape
{
	/// <summary>Kind of build: internal builds show the internal menu, betas and stable releases differ in the update level.</summary>
	public enum VersionType { Internal, Beta, Stable }

	/// <summary>
	/// Constants of the program and its project files.
	/// </summary>
	internal static class GlobalConsts
	{
		public static VersionType VersionType = VersionType.Stable;

		/// <summary>Version of the serialized project format, written into every project file.</summary>
		public const int Project_FileVersion = 1;

		/// <summary>File type of the ContainerFile that holds a project.</summary>
		public const string Project_ContainerFileType = "Jalsavik.Shape.Project";

		/// <summary>Extension of project (and template) files.</summary>
		public const string ProjectFileExtension = ".shape";
	}
}
