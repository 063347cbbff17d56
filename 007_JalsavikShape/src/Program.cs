/*
 * Starts the application and holds its global state: options, license, logging, the IDE manager
 * and the current project. Init loads the options and wires them up before the license, the
 * logging and the IdeManager are created. Run then either compiles a project named on the command
 * line without showing the IDE, or runs the IDE and saves the options when it returns. The option,
 * project and IDE getters check initialisation through _MustBeInitialized first.
 */
using System;
using System.Windows.Forms;
using Jalsavik.Feedback;
using Jalsavik.Controls;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.Ide;
using Jalsavik.Shape.Compiler;


namespace Jalsavik.Shape
{
    /// <summary>Main entry point for the application.</summary>
    public static class MainProgram
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            PM.RunShapeMain();
        }
    }
    /// <summary>Main program / application manager.</summary>
    internal class PM : ProgramManagerAdvancedCommandLineBase<PM, CommandLineOptions>
    {
        /// <summary>Starts the application</summary>
        internal static void RunShapeMain()
        {
            PM.RunMain();
        }
        private ProgramOptions _programOptions;
        private ProjectManager _currentProject;
        private IdeManager _ideManager;
        private ShapeLicense _license;

        /// <summary>Gets the program options.</summary>
        /// <value>The options.</value>
        public ProgramOptions Options
        {
            get
            {
                this._MustBeInitialized();
                return this._programOptions;
            }
        }
        /// <summary>Any changes to the program must be made through CurrentProject.Execute(Command).
        /// <para>Do not rely on a project variable, as this may change an make your execution obsolete.</para></summary>
        public ProjectManager CurrentProject
        {
            get
            {
                this._MustBeInitialized();
                return this._currentProject;
            }
        }
        /// <summary>Manager of all actions in the IDE</summary>
        public IdeManager IdeManager
        {
            get
            {
                this._MustBeInitialized();
                return this._ideManager;
            }
        }
        /// <summary>License of this application.</summary>
        public ShapeLicense License
        {
            get
            {
                // Unlike the other getters, this one does not call _MustBeInitialized, and it
                // returns null before Init has run.
                return this._license;
            }
        }
        /// <summary>
        /// Gets the application version string.
        /// </summary>
        public string ApplicationVersionString
        {
            get
            {
                string ret = Application.ProductVersion;
                try
                {
                    Version v = new Version(ret);
                    ret = v.ToString(3);
                }
                catch { }
                switch (VersionType)
                {
                    case Shape.VersionType.Internal:
                        ret += " (Internal)";
                        break;
                    case Shape.VersionType.Beta:
                        ret += " (Beta)";
                        break;
                    case Shape.VersionType.Stable:
                        break;
                    default:
                        // An unknown VersionType value throws instead of producing an unlabelled
                        // string.
                        throw new ProgrammingException("unknown VersionType");
                }
                return ret;
            }
        }
        /// <summary>
        /// Gets the type of the version.
        /// </summary>
        public VersionType VersionType
        {
            get
            {
                return GlobalConsts.VersionType;
            }
        }

        /// <summary>Inits this instance.</summary>
        protected override void Init()
        {
            base.Init();
            FeedbackForm.RegisterFeedbackForm();
            this._programOptions = ProgramOptions.LoadFromFile();
            // The handler is registered and then called once directly, so the loaded settings take
            // effect at startup and not only after a later change.
            this._programOptions.OptionsChanged += new ProgramOptions.OptionsChangedHandler(this._programOptions_OptionsChanged);
            this._programOptions_OptionsChanged();
            this._license = new ShapeLicense();
            // The license key comes from the loaded options, so the options must be loaded first.
            this._license.SetLicenseKey(this._programOptions.LicenseCode);
            Log.InitFromProgramOptions(this._programOptions.CreateLoggingFile, this._programOptions.LogSeverityLevel, this._programOptions.LogFilePath);
            // Created last; both SetCurrentProject and Run use it.
            this._ideManager = new IdeManager();
        }

        private void _programOptions_OptionsChanged()
        {
            IyPanel.DisableScrollingEffect = !this._programOptions.EnableAdvancedGraphicEffects;
        }

        /// <summary>Runs the program.</summary>
        protected override void Run(bool customCommandLineArgs)
        {
            // A command-line compile skips the IDE and returns without saving the options.
            if (base.CommandLineOptions.StartAction == CommandLineOptions.StartActionEnum.CompileProject)
            {
                this._CompileDirect(base.CommandLineOptions.FileName);
                return;
            }
            this._ideManager.Run();
            // The options are saved only after the IDE's Run returns.
            this._programOptions.SaveToFile();
        }

        private void _CompileDirect(string filename)
        {
            ProjectManager projectManager = ProjectManager.Load(filename, false);
            this.SetCurrentProject(projectManager, false);
            // When a product version is given, a new product code GUID in braced "B" form is also
            // generated for this build.
            if (base.CommandLineOptions.SetProductVersion != null)
            {
                projectManager.CurrentVersion.VersionInfo.ProductVersion.SetValue(base.CommandLineOptions.SetProductVersion);
                projectManager.CurrentVersion.VersionInfo.ProductCode.SetValue(Guid.NewGuid().ToString("B"));
            }
            ShapeCompiler shapeCompiler = new ShapeCompiler(projectManager.CurrentVersion);
            shapeCompiler.Messages.MessageAdded += new MessagesManager.MessagedAddedHandler(this.Messages_MessageAdded);
            ShapeCompilerResult shapeCompilerResult = shapeCompiler.CompileProject(null, false, BuildSettingsEntity.PlatformBuildModeEnum.AllStandalone);
            // Warnings count as failure too: any warning or error sets the process exit code to
            // -1.
            if (shapeCompilerResult.Messages.HasWarningsOrErrors)
            {
                Environment.ExitCode = -1;
            }
        }

        private void Messages_MessageAdded(MessageBase message)
        {
            // Writes each compiler message to the debug log as the upper-cased message type,
            // followed by its sub name and text.
            Log.Debug(String.Format("{0} {1}: {2}", message.MessageType.ToString().ToUpper(), message.SubName, message.Message));
        }

        /// <summary>Changes the current / displayed project.</summary>
        public void SetCurrentProject(ProjectManager project, bool newProject)
        {
            // The project field is assigned before the IDE manager is told, so the manager can
            // read the new project through CurrentProject.
            this._currentProject = project;
            this._ideManager.SetCurrentProject(newProject);
        }
    }
}
