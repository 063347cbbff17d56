using System;
using System.Collections.Generic;
using System.IO;
using Jalsavik.Project;

namespace Jalsavik.Shape.Project
{
	/// <summary>
	/// One open project file: the current version being edited, the saved earlier versions, and
	/// the services that work on them (commands and undo, properties, paths).
	/// </summary>
	internal partial class ProjectManager : ISerializationContextAble
	{
		/// <summary>Name of the ContainerFile entry that holds the serialized project.</summary>
		public const string ContainerEntryName = "Project";

		private ProjectData _currentVersion;
		private VersionManager _versionManager = new VersionManager();
		private CommandController _commandController = new CommandController();
		private PropertyManager _propertyManager = new PropertyManager();
		private RelativePathManager _relPathMgr;
		private string _projectFilename;
		private bool _hasUnsavedChanges;

		private ProjectManager()
		{
			_relPathMgr = new RelativePathManager(this);
		}

		/// <summary>A project with the defaults of every entity (the base of the templates).</summary>
		internal static ProjectManager NewBlank()
		{
			ProjectManager pm = new ProjectManager();
			pm._SetCurrentVersion(new ProjectData(SerializationContext.Empty, pm));
			return pm;
		}

		/// <summary>
		/// A new, unnamed project made from a template file, with new product, package and
		/// upgrade codes. Interactive: a template that cannot be read is reported and null returned.
		/// </summary>
		public static ProjectManager New(string templateFilename)
		{
			ProjectManager pm = Load(templateFilename, true, false);
			if (pm == null)
			{
				return null;
			}
			pm._projectFilename = null;
			VersionsEntity versionInfo = pm._currentVersion.VersionInfo;
			versionInfo.ProductCode.SetValue(Guid.NewGuid().ToString("B").ToUpper());
			versionInfo.PackageCode.SetValue(Guid.NewGuid().ToString("B").ToUpper());
			versionInfo.UpgradeCode.SetValue(Guid.NewGuid().ToString("B").ToUpper());
			pm._versionManager.Versions.Clear();
			pm._hasUnsavedChanges = false;
			return pm;
		}

		/// <summary>
		/// Opens a project file. Interactive (IDE): a file that cannot be read is reported to the
		/// user and null is returned; the file joins the recent list. Otherwise (command line) the
		/// error is thrown.
		/// </summary>
		public static ProjectManager Load(string filename, bool interactive)
		{
			return Load(filename, interactive, true);
		}

		private static ProjectManager Load(string filename, bool interactive, bool addToRecentList)
		{
			Log.Info("Loading project \"{0}\".", filename);
			ProjectManager pm = new ProjectManager();
			try
			{
				ContainerFile cf = ContainerFile.FromFile(filename, GlobalConsts.Project_ContainerFileType);
				SerializationContext root = SerializationContext.FromBytes(cf.GetEntryBytes(ContainerEntryName));
				if (root.FileVersion > GlobalConsts.Project_FileVersion)
				{
					throw new SerializationContextException(string.Format("The project was saved by a newer program (file version {0}).", root.FileVersion), root);
				}
				root.Load<ProjectManager>(delegate(SerializationContext sc)
				{
					pm._SetCurrentVersion(new ProjectData(sc.GetSubContext<ProjectData>("_currentVersion"), pm));
					foreach (SerializationContext versionSc in sc.GetEnumerable<SerializationContext>("_versions"))
					{
						pm._versionManager.Versions.Add(new ProjectData(versionSc, pm));
					}
				});
			}
			catch (Exception ex)
			{
				Log.Error("Project \"{0}\" could not be loaded: {1}", filename, ex.ToString());
				if (!interactive)
				{
					throw;
				}
				_ShowLoadError(filename, ex);
				return null;
			}
			pm._projectFilename = Path.GetFullPath(filename);
			pm._commandController.Reset();
			pm._hasUnsavedChanges = false;
			if (interactive && addToRecentList)
			{
				_AddToRecentList(pm._projectFilename);
			}
			return pm;
		}

		private static void _ShowLoadError(string filename, Exception ex)
		{
			Jalsavik.Controls.ErrorDialog.ShowDirect(null, Jalsavik.Controls.ErrorDialog.Type.Error, System.Windows.Forms.Application.ProductName,
				"The project could not be loaded: " + filename, ex.Message);
		}

		static partial void _AddToRecentList(string filename);

		private void _SetCurrentVersion(ProjectData projectData)
		{
			_currentVersion = projectData;
		}

		/// <summary>Saves the project into the file, which becomes its file name.</summary>
		public void Save(string filename)
		{
			Log.Info("Saving project \"{0}\".", filename);
			SerializationContext sc = SerializationContext.Serialize(this, GlobalConsts.Project_FileVersion);

			SummaryInformationEntry summary = new SummaryInformationEntry();
			PropertyEntity productName = _currentVersion.Properties.GetSubEntityById("ProductName");
			summary.Title = productName != null && !string.IsNullOrEmpty(productName.DefaultValue.Value)
				? productName.DefaultValue.Value : Path.GetFileNameWithoutExtension(filename);
			summary.Subject = _currentVersion.Version.ToString();
			summary.Author = Environment.UserName;
			summary.LastSavedBy = Environment.UserName;
			summary.LastSaveTimeDate = DateTime.Now;
			summary.CreatingApplication = "Jalsavik Shape";

			ContainerFile cf = ContainerFile.New(GlobalConsts.Project_ContainerFileType);
			cf.AddEntryObject(SummaryInformationEntry.CONTAINER_ENTRYNAME, summary);
			cf.AddEntryBytes(ContainerEntryName, sc.ToBytes());
			cf.SaveToFile(filename);

			_projectFilename = Path.GetFullPath(filename);
			_hasUnsavedChanges = false;
		}

		/// <summary>Saves the project into its file.</summary>
		public void Save()
		{
			if (_projectFilename == null)
			{
				throw new ProgrammingException("The project has no file name yet.");
			}
			Save(_projectFilename);
		}

		void ISerializationContextAble.Save(SerializationContext sc)
		{
			sc.Add("_currentVersion", _currentVersion);
			sc.Add("_versions", _versionManager.Versions);
		}

		public ProjectData CurrentVersion { get { return _currentVersion; } }
		public VersionManager VersionManager { get { return _versionManager; } }
		public CommandController CommandController { get { return _commandController; } }
		public PropertyManager PropertyManager { get { return _propertyManager; } }
		public RelativePathManager RelPathMgr { get { return _relPathMgr; } }

		/// <summary>Full path of the project file; null while the project has never been saved.</summary>
		public string ProjectFilename { get { return _projectFilename; } }

		/// <summary>True when the current version changed since it was loaded or saved.</summary>
		public bool HasUnsavedChanges { get { return _hasUnsavedChanges; } internal set { _hasUnsavedChanges = value; } }
	}

	/// <summary>
	/// The earlier versions of a project, kept as copies when a new version is started.
	/// </summary>
	internal class VersionManager
	{
		private List<ProjectData> _versions = new List<ProjectData>();

		public List<ProjectData> Versions { get { return _versions; } }
	}

	/// <summary>
	/// Writes paths on the development machine in the form the installer resolves: a path inside
	/// a known system folder starts with that folder's property, e.g. "[ProgramFilesFolder]App\a.dll".
	/// </summary>
	internal class RelativePathManager
	{
		private ProjectManager _projectManager;

		public RelativePathManager(ProjectManager projectManager)
		{
			_projectManager = projectManager;
		}

		public string GetSimplifiedPath(string path)
		{
			string bestFolder = null;
			string bestProperty = null;
			foreach (ImplicitProperty property in _projectManager.PropertyManager.KnownProperties)
			{
				if (property.Category != ImplicitProperty.Categories.Folders)
				{
					continue;
				}
				string folder = property.GetResolvedPropertyValue();
				if (folder.StartsWith("[") || !path.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				if (bestFolder == null || folder.Length > bestFolder.Length)
				{
					bestFolder = folder;
					bestProperty = property.PropertyName;
				}
			}
			return bestFolder == null ? path : "[" + bestProperty + "]" + path.Substring(bestFolder.Length);
		}
	}
}
