/*
 * Describes the Windows Installer properties a project can use without defining them, and gives
 * each a value as it would look on the current machine. PropertyManager builds the whole catalogue
 * once in its constructor, keeping it both as an ordered list for listing and as a dictionary for
 * lookup by name. ImplicitProperty resolves its value from a .NET special folder when one is set,
 * treats TARGETDIR apart, and otherwise falls back to the bracketed property reference.
 */
using System;
using System.Collections.Generic;

namespace Jalsavik.Shape
{
	/// <summary>Common view of a project property (PropertyEntity) and a built-in one (ImplicitProperty).</summary>
	internal interface IProperty
	{
		string PropertyName { get; }
		string GetResolvedPropertyValue();
	}

	/// <summary>
	/// A property that Windows Installer sets itself (folders, system information).
	/// </summary>
	internal class ImplicitProperty : IProperty
	{
		public enum Categories { Folders, System, Installation, Hardware, OS, User, Misc }

		private string _propertyName;
		private Categories _category;
		private string _description;
		/// <summary>
		/// Null for properties without a matching special folder; those always resolve to their
		/// bracketed name, except TARGETDIR.
		/// </summary>
		private Environment.SpecialFolder? _folder;

		public ImplicitProperty(string propertyName, Categories category, string description, Environment.SpecialFolder? folder)
		{
			_propertyName = propertyName;
			_category = category;
			_description = description;
			_folder = folder;
		}

		public string PropertyName { get { return _propertyName; } }
		public Categories Category { get { return _category; } }
		public string Description { get { return _description; } }

		/// <summary>
		/// The value on this machine, as far as it can be known before an installation: the folder
		/// for folder properties, else the property name in brackets.
		/// </summary>
		public string GetResolvedPropertyValue()
		{
			// A folder property resolves to the folder with a trailing separator, e.g. C:\Windows
			// becomes C:\Windows\, while a path already ending in one is kept as is. GetFolderPath
			// gives an empty string when the folder is not available, and then the code falls
			// through to the cases below.
			if (_folder.HasValue)
			{
				string path = Environment.GetFolderPath(_folder.Value);
				if (!string.IsNullOrEmpty(path))
				{
					return path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? path : path + System.IO.Path.DirectorySeparatorChar;
				}
			}
			if (_propertyName == "TARGETDIR")
			{
				// no system folder (not on Windows): GetPathRoot would throw on ""
				string system = Environment.GetFolderPath(Environment.SpecialFolder.System);
				// TARGETDIR resolves to the root of the system folder, e.g. C:\Windows\system32
				// gives C:\.
				return string.IsNullOrEmpty(system) ? "[TARGETDIR]" : System.IO.Path.GetPathRoot(system);
			}
			// Any other case gives the formatted reference, e.g. ComputerName resolves to
			// [ComputerName].
			return "[" + _propertyName + "]";
		}

		public override string ToString()
		{
			return _propertyName;
		}
	}

	/// <summary>
	/// The catalogue of the Windows Installer properties that exist without being defined in the project.
	/// </summary>
	internal class PropertyManager
	{
		/// <summary>
		/// Both collections hold the same objects: the list keeps the order of the _Add calls for
		/// KnownProperties, the dictionary serves GetImplicitProperty.
		/// </summary>
		private List<ImplicitProperty> _knownProperties = new List<ImplicitProperty>();
		private Dictionary<string, ImplicitProperty> _byName = new Dictionary<string, ImplicitProperty>();

		public PropertyManager()
		{
			const ImplicitProperty.Categories F = ImplicitProperty.Categories.Folders;
			_Add("TARGETDIR", F, "Root destination folder of the installation.", null);
			_Add("ProgramFilesFolder", F, "The 32-bit Program Files folder.", Environment.SpecialFolder.ProgramFiles);
			_Add("ProgramFiles64Folder", F, "The 64-bit Program Files folder.", Environment.SpecialFolder.ProgramFiles);
			_Add("CommonFilesFolder", F, "The 32-bit Common Files folder.", Environment.SpecialFolder.CommonProgramFiles);
			_Add("CommonFiles64Folder", F, "The 64-bit Common Files folder.", Environment.SpecialFolder.CommonProgramFiles);
			_Add("WindowsFolder", F, "The Windows folder.", Environment.SpecialFolder.Windows);
			_Add("SystemFolder", F, "The 32-bit System folder.", Environment.SpecialFolder.SystemX86);
			_Add("System64Folder", F, "The 64-bit System folder.", Environment.SpecialFolder.System);
			_Add("DesktopFolder", F, "The Desktop folder.", Environment.SpecialFolder.DesktopDirectory);
			_Add("StartMenuFolder", F, "The Start menu folder.", Environment.SpecialFolder.StartMenu);
			_Add("ProgramMenuFolder", F, "The Programs folder of the Start menu.", Environment.SpecialFolder.Programs);
			_Add("StartupFolder", F, "The Startup folder.", Environment.SpecialFolder.Startup);
			_Add("AppDataFolder", F, "The roaming application data folder of the user.", Environment.SpecialFolder.ApplicationData);
			_Add("LocalAppDataFolder", F, "The local application data folder of the user.", Environment.SpecialFolder.LocalApplicationData);
			_Add("CommonAppDataFolder", F, "The application data folder of all users.", Environment.SpecialFolder.CommonApplicationData);
			_Add("PersonalFolder", F, "The Documents folder of the user.", Environment.SpecialFolder.Personal);
			_Add("FavoritesFolder", F, "The Favorites folder of the user.", Environment.SpecialFolder.Favorites);
			_Add("FontsFolder", F, "The Fonts folder.", Environment.SpecialFolder.Fonts);
			_Add("SendToFolder", F, "The SendTo folder of the user.", Environment.SpecialFolder.SendTo);
			_Add("TempFolder", F, "The Temp folder.", null);
			_Add("ComputerName", ImplicitProperty.Categories.System, "Name of the computer.", null);
			_Add("LogonUser", ImplicitProperty.Categories.User, "Name of the logged on user.", null);
			_Add("AdminUser", ImplicitProperty.Categories.User, "Set when the user has administrator rights.", null);
			_Add("Privileged", ImplicitProperty.Categories.User, "Set when the installation runs with elevated rights.", null);
			_Add("VersionNT", ImplicitProperty.Categories.OS, "Version of the Windows NT operating system.", null);
			_Add("VersionNT64", ImplicitProperty.Categories.OS, "Version of a 64-bit Windows operating system.", null);
			_Add("ServicePackLevel", ImplicitProperty.Categories.OS, "Service pack of the operating system.", null);
			_Add("WindowsBuild", ImplicitProperty.Categories.OS, "Build number of the operating system.", null);
			_Add("PhysicalMemory", ImplicitProperty.Categories.Hardware, "Installed memory in megabytes.", null);
			_Add("ScreenX", ImplicitProperty.Categories.Hardware, "Width of the screen in pixels.", null);
			_Add("ScreenY", ImplicitProperty.Categories.Hardware, "Height of the screen in pixels.", null);
			_Add("Installed", ImplicitProperty.Categories.Installation, "Set when the product is already installed.", null);
			_Add("REMOVE", ImplicitProperty.Categories.Installation, "The features being removed.", null);
			_Add("UILevel", ImplicitProperty.Categories.Installation, "The user interface level of the installation.", null);
			_Add("ProductLanguage", ImplicitProperty.Categories.Installation, "Language of the installation.", null);
			_Add("SourceDir", ImplicitProperty.Categories.Installation, "Folder of the installation package.", null);
		}

		/// <summary>
		/// Dictionary.Add throws on a duplicate name, so each name can be registered only once; the
		/// dictionary uses the default string comparer, so lookups are case-sensitive.
		/// </summary>
		private void _Add(string name, ImplicitProperty.Categories category, string description, Environment.SpecialFolder? folder)
		{
			ImplicitProperty property = new ImplicitProperty(name, category, description, folder);
			_knownProperties.Add(property);
			_byName.Add(name, property);
		}

		public IEnumerable<ImplicitProperty> KnownProperties
		{
			get { return _knownProperties; }
		}

		/// <summary>The built-in property of that name, or null if there is none.</summary>
		public ImplicitProperty GetImplicitProperty(string msiPropertyName)
		{
			ImplicitProperty property;
			// A null name returns null up front, since TryGetValue throws on a null key; an
			// unknown name, or one differing only in case such as installed, also gives null.
			return msiPropertyName != null && _byName.TryGetValue(msiPropertyName, out property) ? property : null;
		}
	}
}
