using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Help;
using Jalsavik.Shape.Project;
using Jalsavik.Update;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// Runs the IDE: the main window, opening and saving projects, navigation, help and updates.
    /// Created at the end of PM.Init, before the program manager counts as initialized, so the
    /// constructor must not read PM.Get.Options, CurrentProject or IdeManager.
    /// </summary>
    internal class IdeManager
    {
        public enum HelpType
        {
            Popup,
            Viewer
        }

        public delegate void AsyncShowByContextHandler(Context context);

        private MainForm _mainForm;
        private HelpFile _helpFile;

        public MainForm MainForm
        {
            get { return _mainForm; }
        }

        /// <summary>The program's help file (Help/Shape.help.xml next to Shape.exe), read on first use.</summary>
        public HelpFile HelpFile
        {
            get
            {
                if (_helpFile == null)
                {
                    _helpFile = new HelpFile(Path.Combine(Path.Combine(ProgramOptions.ShapeAppExeFolder, "Help"), "Shape.help.xml"));
                }
                return _helpFile;
            }
        }

        /// <summary>Shows the main window and runs the message loop until it closes.</summary>
        public void Run()
        {
            _mainForm = new MainForm();
            _mainForm.Shown += new EventHandler(_mainForm_Shown);
            Application.Run(_mainForm);
            _mainForm = null;
        }

        private void _mainForm_Shown(object sender, EventArgs e)
        {
            // The demo notice must be accepted; closing it any other way ends the program.
            if (PM.Get.License.LicensedEdition == ShapeEdition.Unlicensed)
            {
                using (DemoVersionInfoForm demo = new DemoVersionInfoForm())
                {
                    if (demo.ShowDialog(_mainForm) != DialogResult.OK && PM.Get.License.LicensedEdition == ShapeEdition.Unlicensed)
                    {
                        _mainForm.Close();
                        return;
                    }
                }
            }
            if (PM.Get.CommandLineOptions.StartAction == CommandLineOptions.StartActionEnum.OpenProject)
            {
                OpenProject(PM.Get.CommandLineOptions.FileName);
            }
            if (PM.Get.Options.AutoCheckForUpdates)
            {
                _StartAutoUpdateCheck();
            }
        }

        /// <summary>Called through PM.SetCurrentProject whenever the current project changes (also without a window).</summary>
        public void SetCurrentProject(bool newProject)
        {
            ProjectManager project = PM.Get.CurrentProject;
            if (project != null && !string.IsNullOrEmpty(project.ProjectFilename))
            {
                PM.Get.Options.AddRecentProjectFile(project.ProjectFilename);
            }
            if (_mainForm != null)
            {
                _mainForm.SetCurrentProject(newProject);
            }
        }

        /// <summary>Goes to the place a context names: the top-level section, then whatever the section finds below it.</summary>
        public void ShowByContext(Context rootContext)
        {
            if (_mainForm == null || rootContext == null) return;
            _mainForm.ShowByContext(rootContext);
        }

        public void ShowHelp(HelpType type, string helpPath, Control anchor)
        {
            try
            {
                switch (type)
                {
                    case HelpType.Popup:
                        ContentBase content = HelpFile.GetContent(helpPath);
                        if (content == null)
                        {
                            Log.Warning("Help: \"{0}\" not found", helpPath);
                            return;
                        }
                        Point pos = anchor != null ? anchor.PointToScreen(new Point(0, anchor.Height)) : Cursor.Position;
                        HelpViewer.ShowPopup(anchor, pos, content);
                        break;

                    default:
                        HelpViewer.ShowViewer(HelpFile, HelpFile.GetDocument(helpPath));
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Help could not be shown: {0}", ex.Message);
                ErrorDialog.ShowDirect(_mainForm, ErrorDialog.Type.Warning, "Help", new LocString("IdeManager.HelpNotAvailable"), ex.Message);
            }
        }

        #region Projects

        /// <summary>Starts a new project from a template file.</summary>
        public void NewProject(string templateFile)
        {
            if (!_AskSaveChanges()) return;
            ProjectManager project = ProjectManager.New(templateFile);
            if (project != null) PM.Get.SetCurrentProject(project, true);
        }

        /// <summary>Opens a project file; a file that cannot be read is refused by ProjectManager.Load with a message.</summary>
        public void OpenProject(string fileName)
        {
            if (!_AskSaveChanges()) return;
            ProjectManager project = ProjectManager.Load(fileName, true);
            if (project != null) PM.Get.SetCurrentProject(project, false);
        }

        public void OpenProject()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = _FileFilter;
                dialog.InitialDirectory = PM.Get.Options.ProjectsDefaultPath;
                if (dialog.ShowDialog(_mainForm) == DialogResult.OK) OpenProject(dialog.FileName);
            }
        }

        /// <summary>Saves the current project; asks for a name when it has none. False when nothing was saved.</summary>
        public bool SaveProject(bool askForName)
        {
            ProjectManager project = PM.Get.CurrentProject;
            if (project == null) return false;
            string fileName = project.ProjectFilename;
            if (askForName || string.IsNullOrEmpty(fileName))
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = _FileFilter;
                    dialog.InitialDirectory = string.IsNullOrEmpty(fileName) ? PM.Get.Options.ProjectsDefaultPath : Path.GetDirectoryName(fileName);
                    dialog.FileName = string.IsNullOrEmpty(fileName) ? "" : Path.GetFileName(fileName);
                    if (dialog.ShowDialog(_mainForm) != DialogResult.OK) return false;
                    fileName = dialog.FileName;
                }
            }
            try
            {
                project.Save(fileName);
            }
            catch (Exception ex)
            {
                Log.Error("Project could not be saved to \"{0}\": {1}", fileName, ex.ToString());
                ErrorDialog.ShowDirect(_mainForm, ErrorDialog.Type.Error, Application.ProductName, new LocString("IdeManager.SaveFailed", fileName), ex.Message);
                return false;
            }
            PM.Get.Options.AddRecentProjectFile(fileName);
            if (_mainForm != null) _mainForm.UpdateTitle();
            return true;
        }

        /// <summary>Closes the current project (after the save question) and shows the start page.</summary>
        public void CloseProject()
        {
            if (!_AskSaveChanges()) return;
            PM.Get.SetCurrentProject(null, false);
        }

        /// <summary>Asks whether to save unsaved changes. False when the user cancels.</summary>
        internal bool _AskSaveChanges()
        {
            ProjectManager project = PM.Get.CurrentProject;
            if (project == null || !project.HasUnsavedChanges) return true;
            if (_mainForm != null) _mainForm.SaveCurrentSection();
            switch (MessageBox.Show(_mainForm, new LocString("IdeManager.SaveQuestion", string.IsNullOrEmpty(project.ProjectFilename) ? (string)new LocString("IdeManager.Untitled") : Path.GetFileName(project.ProjectFilename)), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return SaveProject(false);
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        private string _FileFilter
        {
            get { return new LocString("IdeManager.FileFilter", GlobalConsts.ProjectFileExtension); }
        }

        #endregion

        #region Updates

        /// <summary>Shows the update window; it searches the update service and offers download and install.</summary>
        public void CheckForUpdates()
        {
            Updater updater;
            try
            {
                updater = _CreateUpdater();
            }
            catch (UpdateException ex)
            {
                ErrorDialog.ShowDirect(_mainForm, ErrorDialog.Type.Warning, Application.ProductName, new LocString("IdeManager.UpdateNotConfigured"), ex.Message);
                return;
            }
            using (UpdaterWindow window = new UpdaterWindow(updater))
            {
                window.BeforeUpdating += new UpdaterWindow.BeforeUpdatingHandler(_window_BeforeUpdating);
                // OK means the update is ready to install: the installer starts once this program has ended.
                if (window.ShowDialog(_mainForm) == DialogResult.OK && _mainForm != null)
                {
                    _mainForm.Close();
                }
            }
        }

        private void _window_BeforeUpdating(UpdaterWindow sender, Updater updater, ref bool cancel)
        {
            cancel = !_AskSaveChanges();
        }

        /// <summary>The update service and its public key come from Shape.exe.config.</summary>
        private Updater _CreateUpdater()
        {
            Version version = new Version(Application.ProductVersion.Split('+', '-')[0]);
            return new Updater(Application.ProductName, version, PM.Get.ApplicationVersionString,
                PM.Get.Options.LicenseCode ?? "", Environment.MachineName + "\\" + Environment.UserName,
                ConfigurationManager.AppSettings["UpdatePublicKey"], ConfigurationManager.AppSettings["UpdateServiceUrl"],
                PM.Get.Options.MinimumUpdateLevel);
        }

        /// <summary>Searches in the background at start; the window shows only when an update was found.</summary>
        private void _StartAutoUpdateCheck()
        {
            Updater updater;
            try
            {
                updater = _CreateUpdater();
            }
            catch (UpdateException ex)
            {
                Log.Info("Automatic update check skipped: {0}", ex.Message);
                return;
            }
            Thread thread = new Thread(delegate()
            {
                try
                {
                    if (!updater.CheckForUpdates()) return;
                }
                catch (UpdateException ex)
                {
                    Log.Info("Automatic update check failed: {0}", ex.Message);
                    return;
                }
                MainForm form = _mainForm;
                if (form != null && form.IsHandleCreated)
                {
                    form.BeginInvoke(new MethodInvoker(CheckForUpdates));
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        #endregion
    }
}
