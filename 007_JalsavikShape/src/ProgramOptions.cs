using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Jalsavik.Update;

namespace Jalsavik.Shape
{
    /// <summary>
    /// The user's settings of the program, kept as XML in the user's application data folder. Read
    /// once at start (LoadFromFile) and written when the IDE closes (SaveToFile).
    /// </summary>
    public class ProgramOptions
    {
        private const int MaxRecentProjects = 10;

        public delegate void OptionsChangedHandler();
        /// <summary>Raised by OnOptionsChanged after the options dialog has written new values.</summary>
        public event OptionsChangedHandler OptionsChanged;

        public string LicenseCode = "";
        public string ProjectsDefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public bool ShowNewProjectForm = true;
        public bool ShowAdvancedMSISettings = false;
        public bool EnableAdvancedGraphicEffects = true;
        public bool AutoCheckForUpdates = true;
        public UpdateLevel MinimumUpdateLevel = UpdateLevel.Release;
        public bool ShowInternalMenu = false;

        public bool CreateLoggingFile = false;
        public Log.Severity LogSeverityLevel = Log.Severity.Warning;
        public string LogFilePath = Path.GetTempPath();

        public bool UIShowGrid = true;
        public bool UIUseGrid = true;
        /// <summary>A field, not a property: the grid popup parses straight into it.</summary>
        public int UIGridSize = 6;

        public Size MainFormSize = new Size(1000, 720);

        /// <summary>Splitter ratios, by section type name.</summary>
        public OptionValues Splitters = new OptionValues();
        /// <summary>Column layout of the registry explorer.</summary>
        public OptionValues RegistryExplorerColumns = new OptionValues();

        /// <summary>Folders searched for language files (below the program folder, not stored).</summary>
        [XmlIgnore]
        public List<string> LanguageFilePaths = new List<string>() { Path.Combine(ShapeAppExeFolder, "Languages") };
        /// <summary>Folders searched for prerequisite definitions (below the program folder, not stored).</summary>
        [XmlIgnore]
        public List<string> PrerequisiteFolderList = new List<string>() { Path.Combine(ShapeAppExeFolder, "Prerequisites") };

        /// <summary>Most recently used project first.</summary>
        public List<string> RecentProjectFileList = new List<string>();

        /// <summary>The folder of Shape.exe; the data files shipped with the program lie below it.</summary>
        public static string ShapeAppExeFolder
        {
            // CodeBase, not Location: a shadow-copied assembly (test runners) is not where its data files are.
            get { return Path.GetDirectoryName(new Uri(typeof(ProgramOptions).Assembly.CodeBase).LocalPath); }
        }

        /// <summary>The file the options are kept in.</summary>
        public static string OptionsFileName
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Jalsavik Shape"), "Options.xml");
            }
        }

        /// <summary>The project templates shipped in the Templates folder (every project file there).</summary>
        [XmlIgnore]
        public IEnumerable<ProjectTemplateInfo> ProjectTemplates
        {
            get
            {
                string folder = Path.Combine(ShapeAppExeFolder, "Templates");
                if (!Directory.Exists(folder)) yield break;
                List<string> files = new List<string>(Directory.GetFiles(folder, "*" + GlobalConsts.ProjectFileExtension));
                files.Sort(StringComparer.OrdinalIgnoreCase);
                foreach (string file in files)
                {
                    yield return new ProjectTemplateInfo(Path.GetFileNameWithoutExtension(file), file);
                }
            }
        }

        public void OnOptionsChanged()
        {
            if (OptionsChanged != null) OptionsChanged();
        }

        /// <summary>Puts a project at the top of the recent list (once) and trims the list.</summary>
        public void AddRecentProjectFile(string fileName)
        {
            RecentProjectFileList.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
            RecentProjectFileList.Insert(0, fileName);
            if (RecentProjectFileList.Count > MaxRecentProjects)
            {
                RecentProjectFileList.RemoveRange(MaxRecentProjects, RecentProjectFileList.Count - MaxRecentProjects);
            }
        }

        /// <summary>Reads the options; defaults when there is no file or it cannot be read.</summary>
        public static ProgramOptions LoadFromFile()
        {
            string file = OptionsFileName;
            if (File.Exists(file))
            {
                try
                {
                    using (FileStream stream = File.OpenRead(file))
                    {
                        ProgramOptions options = (ProgramOptions)new XmlSerializer(typeof(ProgramOptions)).Deserialize(stream);
                        Log.Info("Program options loaded from \"{0}\"", file);
                        return options;
                    }
                }
                catch (Exception ex)
                {
                    Log.Warning("Program options \"{0}\" could not be read, using defaults: {1}", file, ex.Message);
                }
            }
            return new ProgramOptions();
        }

        public void SaveToFile()
        {
            string file = OptionsFileName;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (FileStream stream = File.Create(file))
                {
                    new XmlSerializer(typeof(ProgramOptions)).Serialize(stream, this);
                }
                Log.Info("Program options saved to \"{0}\"", file);
            }
            catch (Exception ex)
            {
                Log.Error("Program options could not be saved to \"{0}\": {1}", file, ex.Message);
            }
        }
    }

    /// <summary>Named numbers kept in the options (splitter ratios, column widths).</summary>
    public class OptionValues
    {
        public List<OptionValue> Values = new List<OptionValue>();

        public double Get(string key, double defaultValue)
        {
            OptionValue v = Values.Find(x => x.Key == key);
            return v != null ? v.Value : defaultValue;
        }

        public void Set(string key, double value)
        {
            OptionValue v = Values.Find(x => x.Key == key);
            if (v == null) Values.Add(new OptionValue() { Key = key, Value = value });
            else v.Value = value;
        }
    }

    public class OptionValue
    {
        [XmlAttribute]
        public string Key;
        [XmlAttribute]
        public double Value;
    }

    /// <summary>A project template offered on the start page.</summary>
    public class ProjectTemplateInfo
    {
        public ProjectTemplateInfo(string templateName, string templateFile)
        {
            TemplateName = templateName;
            TemplateFile = templateFile;
        }

        public string TemplateName { get; private set; }
        public string TemplateFile { get; private set; }
    }
}
