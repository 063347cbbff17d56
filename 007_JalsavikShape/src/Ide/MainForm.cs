/*
 * The IDE's main window, together with the record that describes each top-level section. The
 * constructor registers the sections, hooks up options and the edit menu, and lets
 * SetCurrentProject show the start page or one navigation button per section. Choosing a button,
 * or ShowByContext after undo or redo, closes the current content and creates the section again
 * with a sub-context of the project's root context that carries the section type. Closing content
 * deactivates the section, returns its borrowed menu items and disposes it. The window follows the
 * current project's command controller to enable undo and redo and to refresh the title, and runs
 * builds, help, licence and feedback dialogs from its menus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Controls.DebugWindows;
using Jalsavik.Feedback;
using Jalsavik.Misc;
using Jalsavik.Project;
using Jalsavik.Shape.Compiler;
using Jalsavik.Shape.Project;
using Jalsavik.Shape.Properties;

namespace Jalsavik.Shape.Ide
{
    /// <summary>A top-level section in the navigation: title, image and how it is made for a project.</summary>
    internal class SectionEntry
    {
        public string Title;
        public Image Image;
        public Type SectionType;
        /// <summary>
        /// Gets the project's current version and the new section's context and returns the
        /// section; ShowByContext finds an entry by SectionType.
        /// </summary>
        public Func<ProjectData, Context, SectionBase> Create;
    }

    /// <summary>
    /// The IDE's main window: menus, tool bar, the navigation between the top-level sections, a
    /// content panel that holds the start page (no project) or one section, and the status bar.
    /// </summary>
    internal class MainForm : Form
    {
        /// <summary>The top-level sections, in navigation order (filled by MainSections.Register).</summary>
        public static readonly List<SectionEntry> Sections = new List<SectionEntry>();

        private MenuStrip uxMenu;
        private ToolStripMenuItem uxFile, uxNew, uxOpen, uxSave, uxSaveAs, uxRecent, uxCloseProject, uxExit;
        private ToolStripMenuItem uxEdit, uxUndo, uxRedo, uxCut, uxCopy, uxPaste, uxRename, uxDelete, uxSelectAll;
        private ToolStripMenuItem uxBuildMenu, uxBuild, uxBuildAndStart;
        private ToolStripMenuItem uxTools, uxOptions;
        private ToolStripMenuItem uxHelp, uxHelpContents, uxContextHelp, uxCheckForUpdates, uxFeedback, uxLicenseCode, uxAbout;
        private ToolStripMenuItem uxInternal, uxLogWindow, uxCommandWindow, uxTestException;
        private ToolStripEx uxToolBar;
        private ToolStripButton uxTbNew, uxTbOpen, uxTbSave, uxTbBuild, uxTbHelp;
        private ToolStripSplitButton uxTbUndo, uxTbRedo;
        private CategoryToolStrip uxNavigation;
        private Panel uxContent;
        private Jalsavik.Controls.StatusBar uxStatus;

        private EditMenuConcept _editMenu;
        /// <summary>
        /// The control in the content panel, disposed by _CloseContent; _currentEntry is the
        /// section shown, null on the start page.
        /// </summary>
        private Control _content;
        private SectionEntry _currentEntry;
        /// <summary>
        /// Root context of the open project, made anew by SetCurrentProject; section contexts are
        /// created under it.
        /// </summary>
        private Context _projectContext;
        private CommandController _commandController;
        /// <summary>
        /// Borrowed section menu items with the strip each came from, so _CloseContent can give
        /// them back.
        /// </summary>
        private readonly List<KeyValuePair<MenuStrip, ToolStripItem[]>> _sectionMenuItems = new List<KeyValuePair<MenuStrip, ToolStripItem[]>>();

        public MainForm()
        {
            InitializeComponent();
            // Sections must be registered before SetCurrentProject builds the navigation from
            // them.
            MainSections.Register(Sections);
            Size = PM.Get.Options.MainFormSize;
            // Removed again in OnFormClosing.
            PM.Get.Options.OptionsChanged += new ProgramOptions.OptionsChangedHandler(_ApplyOptions);
            _ApplyOptions();

            _editMenu = new EditMenuConcept(this);
            _editMenu.AddItem(EditMenuType.Cut, uxCut);
            _editMenu.AddItem(EditMenuType.Copy, uxCopy);
            _editMenu.AddItem(EditMenuType.Paste, uxPaste);
            _editMenu.AddItem(EditMenuType.Rename, uxRename);
            _editMenu.AddItem(EditMenuType.Delete, uxDelete);
            _editMenu.AddItem(EditMenuType.SelectAll, uxSelectAll);

            // Progress tasks report into this window's status bar.
            PM.Get.ProgressDialogManager.AssignedStatusBar = uxStatus;
            SetCurrentProject(false);
        }

        #region Project and sections

        /// <summary>Rebuilds the window for PM.Get.CurrentProject: the start page when there is none.</summary>
        public void SetCurrentProject(bool newProject)
        {
            // Closing first lets the old section write pending edits through deactivation while
            // its project is still current.
            _CloseContent();
            // The handlers move from the old project's controller to the new one, so a closed
            // project's commands no longer update this window.
            if (_commandController != null)
            {
                _commandController.CanUndoRedoHasChanged -= new CommandController.CanUndoRedoHasChangedHandler(_commandController_CanUndoRedoHasChanged);
                _commandController.PerformAction -= new CommandController.PerformActionHandler(_commandController_PerformAction);
            }
            ProjectManager project = PM.Get.CurrentProject;
            _commandController = project != null ? project.CommandController : null;
            if (_commandController != null)
            {
                _commandController.CanUndoRedoHasChanged += new CommandController.CanUndoRedoHasChangedHandler(_commandController_CanUndoRedoHasChanged);
                _commandController.PerformAction += new CommandController.PerformActionHandler(_commandController_PerformAction);
            }

            uxNavigation.Items.Clear();
            if (project == null)
            {
                _projectContext = null;
                _SetContent(new StartpageControl());
            }
            else
            {
                // Each opened project gets its own root context.
                _projectContext = Context.CreateRootContext();
                foreach (SectionEntry entry in Sections)
                {
                    ToolStripButton button = new ToolStripButton(entry.Title, entry.Image);
                    button.Tag = entry;
                    button.TextImageRelation = TextImageRelation.ImageAboveText;
                    uxNavigation.Items.Add(button);
                }
                if (Sections.Count > 0)
                {
                    uxNavigation.SelectItem((object)Sections[0]);
                }
                else
                {
                    _SetContent(new Label() { Text = new LocString("MainForm.NoSections"), TextAlign = ContentAlignment.MiddleCenter });
                }
            }
            // The navigation is hidden on the start page.
            uxNavigation.Visible = project != null;
            _UpdateProjectItems();
            UpdateTitle();
        }

        private void uxNavigation_SelectionChanged(CategoryToolStrip sender, ToolStripButton item, object tag, CategoryToolStrip.Reason reason)
        {
            SectionEntry entry = tag as SectionEntry;
            // Choosing the section already shown does nothing, so it is not rebuilt.
            if (entry != null && entry != _currentEntry) _ShowSection(entry);
        }

        private void _ShowSection(SectionEntry entry)
        {
            ProjectManager project = PM.Get.CurrentProject;
            if (project == null) return;
            _CloseContent();
            // The section's context carries its type, so undo/redo can find the way back to it.
            Context context = _projectContext.NewSubContext("");
            context.Data["SECTIONTYPE"] = entry.SectionType;
            // A new section object is made on every switch; the previous one was disposed by
            // _CloseContent.
            SectionBase section = entry.Create(project.CurrentVersion, context);
            _currentEntry = entry;
            _SetContent(section);
            section.ActivateSection();
            // Keeps the navigation button in step when the switch did not come from a click.
            uxNavigation.SelectItem((object)entry);
        }

        /// <summary>Shows the top-level section a context chain names; the section then shows the rest.</summary>
        public void ShowByContext(Context rootContext)
        {
            // For a section type in the chain, the delegate switches to its entry unless it is
            // already shown and returns the shown section; a type with no entry gives null.
            bool shown = SectionBase.NavigateChain(rootContext, delegate(Type sectionType)
            {
                SectionEntry entry = Sections.Find(s => s.SectionType == sectionType);
                if (entry == null) return null;
                if (entry != _currentEntry) _ShowSection(entry);
                return _content as SectionBase;
            });
            // A context made from a bare control name names no section: look for the control in the shown one.
            if (!shown && _content is SectionBase) ((SectionBase)_content).NavigateByContext(rootContext);
        }

        /// <summary>Lets the shown section write its pending edits (deactivating saves them) and activates it again.</summary>
        public void SaveCurrentSection()
        {
            SectionBase section = _content as SectionBase;
            if (section != null && section.IsSectionActivated)
            {
                section.DeactivateSection();
                section.ActivateSection();
            }
        }

        /// <summary>A section hands over its hidden menu strips; their items go into the internal menu while it is shown.</summary>
        public void AddInternalMenuItems(List<MenuStrip> menuStrips)
        {
            foreach (MenuStrip strip in menuStrips)
            {
                // The array keeps the items and their order while the strip's collection is
                // emptied.
                ToolStripItem[] items = new ToolStripItem[strip.Items.Count];
                strip.Items.CopyTo(items, 0);
                _sectionMenuItems.Add(new KeyValuePair<MenuStrip, ToolStripItem[]>(strip, items));
                // Mono keeps an item in its old strip when another takes it: take them out first
                strip.Items.Clear();
                uxInternal.DropDownItems.AddRange(items);
            }
        }

        private void _SetContent(Control control)
        {
            control.Dock = DockStyle.Fill;
            uxContent.Controls.Add(control);
            _content = control;
        }

        private void _CloseContent()
        {
            // There is no content yet on the first SetCurrentProject.
            if (_content == null) return;
            SectionBase section = _content as SectionBase;
            // Deactivating before removal lets the section write its edits.
            if (section != null && section.IsSectionActivated) section.DeactivateSection();
            // The items go back to the section's own strips, where the section finds them again.
            foreach (KeyValuePair<MenuStrip, ToolStripItem[]> pair in _sectionMenuItems)
            {
                foreach (ToolStripItem item in pair.Value) uxInternal.DropDownItems.Remove(item);
                pair.Key.Items.AddRange(pair.Value);
            }
            _sectionMenuItems.Clear();
            uxContent.Controls.Remove(_content);
            // Closed content is disposed and never reused.
            _content.Dispose();
            _content = null;
            _currentEntry = null;
        }

        public void UpdateTitle()
        {
            string title = Application.ProductName;
            ProjectManager project = PM.Get.CurrentProject;
            if (project != null)
            {
                // For a project file named Demo.x with unsaved changes, the title reads Demo.x* -
                // followed by the product name.
                string name = string.IsNullOrEmpty(project.ProjectFilename) ? (string)new LocString("IdeManager.Untitled") : Path.GetFileName(project.ProjectFilename);
                title = name + (project.HasUnsavedChanges ? "*" : "") + " - " + title;
            }
            if (PM.Get.License.LicensedEdition == ShapeEdition.Unlicensed)
            {
                // Without an edition, the edition name in brackets is appended.
                title += " [" + PM.Get.License.LicensedEdition + "]";
            }
            Text = title;
        }

        private void _UpdateProjectItems()
        {
            bool hasProject = PM.Get.CurrentProject != null;
            // Project-only items follow whether a project is open; undo and redo then follow the
            // controller, which is null when none is open.
            uxSave.Enabled = uxSaveAs.Enabled = uxCloseProject.Enabled = uxTbSave.Enabled = hasProject;
            uxBuild.Enabled = uxBuildAndStart.Enabled = uxTbBuild.Enabled = hasProject;
            uxCommandWindow.Enabled = hasProject;
            _commandController_CanUndoRedoHasChanged(_commandController);
        }

        private void _commandController_CanUndoRedoHasChanged(CommandController commandController)
        {
            // A null controller, as with no project, disables both.
            bool canUndo = commandController != null && commandController.CanUndo;
            bool canRedo = commandController != null && commandController.CanRedo;
            uxUndo.Enabled = uxTbUndo.Enabled = canUndo;
            uxRedo.Enabled = uxTbRedo.Enabled = canRedo;
            // The title is refreshed with every change of the undo state.
            UpdateTitle();
        }

        /// <summary>After each command, undo or redo the title shows whether the project has unsaved changes.</summary>
        private void _commandController_PerformAction(object sender, bool majorAction, CommandController.ActionType type, object details)
        {
            if (type == CommandController.ActionType.AfterAction) UpdateTitle();
        }

        #endregion

        #region Licence and options

        /// <summary>Reads the licence state again after a code was entered.</summary>
        public void CheckUpdatedLicenseState()
        {
            // The item for entering a code shows only while no edition is licensed.
            uxLicenseCode.Visible = PM.Get.License.LicensedEdition == ShapeEdition.Unlicensed;
            UpdateTitle();
        }

        private void _ApplyOptions()
        {
            uxInternal.Visible = PM.Get.Options.ShowInternalMenu;
        }

        #endregion

        #region Menu handlers

        private void uxFile_DropDownOpening(object sender, EventArgs e)
        {
            // Both submenus are rebuilt from the options each time the File menu opens; an empty
            // list disables its submenu.
            uxNew.DropDownItems.Clear();
            foreach (ProjectTemplateInfo template in PM.Get.Options.ProjectTemplates)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(template.TemplateName + "...");
                item.Tag = template.TemplateFile;
                // The handler reads the template file back from the clicked item's Tag.
                item.Click += delegate(object s, EventArgs a) { PM.Get.IdeManager.NewProject((string)((ToolStripItem)s).Tag); };
                uxNew.DropDownItems.Add(item);
            }
            uxNew.Enabled = uxNew.DropDownItems.Count > 0;

            uxRecent.DropDownItems.Clear();
            foreach (string file in PM.Get.Options.RecentProjectFileList)
            {
                // Long paths are shortened, with 60 as the limit, for the item text; the full path
                // stays in Tag.
                ToolStripMenuItem item = new ToolStripMenuItem(TextHelper.ShortenFileName(file, 60));
                item.Tag = file;
                item.Click += delegate(object s, EventArgs a) { PM.Get.IdeManager.OpenProject((string)((ToolStripItem)s).Tag); };
                uxRecent.DropDownItems.Add(item);
            }
            uxRecent.Enabled = uxRecent.DropDownItems.Count > 0;
        }

        private void uxTbNew_Click(object sender, EventArgs e)
        {
            // The tool bar starts from the first template, as the start page lists it first.
            foreach (ProjectTemplateInfo template in PM.Get.Options.ProjectTemplates)
            {
                // Only the first template is used; with none, the button does nothing.
                PM.Get.IdeManager.NewProject(template.TemplateFile);
                return;
            }
        }

        private void uxUndo_Click(object sender, EventArgs e)
        {
            if (_commandController == null || !_commandController.CanUndo) return;
            // The undo runs now, since the argument is evaluated here; showing the context it
            // returns is queued on the controller's async scheduler.
            _commandController.AsyncScheduler.Add(new IdeManager.AsyncShowByContextHandler(PM.Get.IdeManager.ShowByContext), new object[] { _commandController.UndoLastCommandList() });
        }

        private void uxRedo_Click(object sender, EventArgs e)
        {
            if (_commandController == null || !_commandController.CanRedo) return;
            _commandController.AsyncScheduler.Add(new IdeManager.AsyncShowByContextHandler(PM.Get.IdeManager.ShowByContext), new object[] { _commandController.RedoNextCommandList() });
        }

        private void uxTbUndo_DropDownOpening(object sender, EventArgs e)
        {
            // Opens a popup listing the commands that can be undone, from the controller.
            if (_commandController != null) new UndoRedoPopup().ShowPopup(uxTbUndo, _commandController, UndoRedoPopup.Type.Undo);
        }

        private void uxTbRedo_DropDownOpening(object sender, EventArgs e)
        {
            if (_commandController != null) new UndoRedoPopup().ShowPopup(uxTbRedo, _commandController, UndoRedoPopup.Type.Redo);
        }

        /// <summary>
        /// Compiles the open project as the command line does, but with the build settings' platform mode, under a
        /// progress task; the compiler's messages (the packages made among them) are shown in the end.
        /// </summary>
        private void _Build(bool startAfterBuild)
        {
            ProjectManager project = PM.Get.CurrentProject;
            if (project == null) return;
            // Writes the shown section's pending edits, so the build sees them.
            SaveCurrentSection();
            // A relative destination lies next to the project file: an untitled project is saved first.
            if (!Path.IsPathRooted(project.CurrentVersion.BuildSettings.DestinationFolder.Value) && string.IsNullOrEmpty(project.ProjectFilename) && !PM.Get.IdeManager.SaveProject(false)) return;
            ShapeCompilerResult result;
            ProgressTask task = PM.Get.ProgressDialogManager.StartTask(new LocString("MainForm.Building"));
            try
            {
                result = new ShapeCompiler(project.CurrentVersion).CompileProject(task, startAfterBuild, project.CurrentVersion.BuildSettings.PlatformBuildMode.Value);
            }
            finally
            {
                // The task is finished even when compiling throws; the exception then propagates
                // and no messages are shown.
                task.Finished();
            }
            List<string> messages = new List<string>();
            foreach (MessageBase message in result.Messages.Messages) messages.Add(message.ToString());
            // Any error gives an error dialog, otherwise any warning a warning dialog, otherwise
            // an info dialog.
            ErrorDialog.Type type = result.Messages.HasErrors ? ErrorDialog.Type.Error : result.Messages.HasWarningsOrErrors ? ErrorDialog.Type.Warning : ErrorDialog.Type.Info;
            ErrorDialog.Show(this, type, result.Messages.HasErrors ? "MainForm.BuildFailed" : "MainForm.BuildSucceeded", string.Join(Environment.NewLine, messages));
        }

        private void uxContextHelp_Click(object sender, EventArgs e)
        {
            SectionBase section = _content as SectionBase;
            // Without a section or its help path, help opens at /welcome.
            string helpPath = section != null && !string.IsNullOrEmpty(section.HelpPath) ? section.HelpPath : "/welcome";
            PM.Get.IdeManager.ShowHelp(IdeManager.HelpType.Viewer, helpPath, null);
        }

        private void uxFeedback_Click(object sender, EventArgs e)
        {
            // Unlicensed users get the demo form; the using block disposes either form.
            using (FeedbackForm form = PM.Get.License.LicensedEdition == ShapeEdition.Unlicensed ? new DemoFeedbackForm() : new FeedbackForm())
            {
                form.ShowDialog(this);
            }
        }

        private void uxLicenseCode_Click(object sender, EventArgs e)
        {
            using (LicenseCodeForm form = new LicenseCodeForm())
            {
                form.ShowDialog(this);
            }
            // Runs after the dialog closes, whether it was accepted or cancelled.
            CheckUpdatedLicenseState();
        }

        private void uxTestException_Click(object sender, EventArgs e)
        {
            throw new ProgrammingException("Test of the error dialog (internal menu)");
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // When an earlier handler cancelled, nothing is asked or stored.
            base.OnFormClosing(e);
            if (e.Cancel) return;
            // Declining to close leaves the window and project as they were.
            if (!PM.Get.IdeManager._AskSaveChanges())
            {
                e.Cancel = true;
                return;
            }
            // Only a normal window's size is kept, so a maximized or minimized size is not stored.
            if (WindowState == FormWindowState.Normal) PM.Get.Options.MainFormSize = Size;
            _CloseContent();
            // The options outlive this form, so the handler is removed.
            PM.Get.Options.OptionsChanged -= new ProgramOptions.OptionsChangedHandler(_ApplyOptions);
        }

        #endregion

        /// <summary>
        /// The click handler is optional: parent menus and items wired elsewhere pass null.
        /// </summary>
        private ToolStripMenuItem _Item(string name, string text, Image image, Keys keys, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, image);
            item.Name = name;
            item.ShortcutKeys = keys;
            if (click != null) item.Click += click;
            return item;
        }

        /// <summary>
        /// Builds the menus, tool bar, navigation and panel in code. Cut, Copy, Paste, Rename,
        /// Delete and Select All get no click handler here; the constructor hands them to the
        /// edit-menu object. The content panel is added first, so it is docked last and fills the
        /// room the other controls leave.
        /// </summary>
        private void InitializeComponent()
        {
            IdeManager ide = PM.Get.IdeManager;
            uxNew = _Item("uxNew", "&New", Resources.Add16, Keys.None, null);
            uxOpen = _Item("uxOpen", "&Open...", Resources.Folder16, Keys.Control | Keys.O, delegate { ide.OpenProject(); });
            uxSave = _Item("uxSave", "&Save", null, Keys.Control | Keys.S, delegate { ide.SaveProject(false); });
            uxSaveAs = _Item("uxSaveAs", "Save &As...", null, Keys.None, delegate { ide.SaveProject(true); });
            uxRecent = _Item("uxRecent", "&Recent Projects", null, Keys.None, null);
            uxCloseProject = _Item("uxCloseProject", "&Close Project", null, Keys.None, delegate { ide.CloseProject(); });
            uxExit = _Item("uxExit", "E&xit", null, Keys.Alt | Keys.F4, delegate { Close(); });
            uxFile = _Item("uxFile", "&File", null, Keys.None, null);
            uxFile.DropDownItems.AddRange(new ToolStripItem[] { uxNew, uxOpen, uxSave, uxSaveAs, new ToolStripSeparator(), uxRecent, new ToolStripSeparator(), uxCloseProject, uxExit });
            uxFile.DropDownOpening += new EventHandler(uxFile_DropDownOpening);

            uxUndo = _Item("uxUndo", "&Undo", null, Keys.None, new EventHandler(uxUndo_Click));
            uxRedo = _Item("uxRedo", "&Redo", null, Keys.None, new EventHandler(uxRedo_Click));
            uxCut = _Item("uxCut", "Cu&t", null, Keys.None, null);
            uxCopy = _Item("uxCopy", "&Copy", null, Keys.None, null);
            uxPaste = _Item("uxPaste", "&Paste", null, Keys.None, null);
            uxRename = _Item("uxRename", "Re&name", null, Keys.None, null);
            uxDelete = _Item("uxDelete", "&Delete", Resources.Remove16, Keys.None, null);
            uxSelectAll = _Item("uxSelectAll", "Select &All", null, Keys.None, null);
            uxEdit = _Item("uxEdit", "&Edit", null, Keys.None, null);
            uxEdit.DropDownItems.AddRange(new ToolStripItem[] { uxUndo, uxRedo, new ToolStripSeparator(), uxCut, uxCopy, uxPaste, uxRename, uxDelete, new ToolStripSeparator(), uxSelectAll });

            uxBuild = _Item("uxBuild", "&Build", null, Keys.None, delegate { _Build(false); });
            uxBuildAndStart = _Item("uxBuildAndStart", "Build and &Start", null, Keys.None, delegate { _Build(true); });
            uxBuildMenu = _Item("uxBuildMenu", "&Build", null, Keys.None, null);
            uxBuildMenu.DropDownItems.AddRange(new ToolStripItem[] { uxBuild, uxBuildAndStart });

            uxOptions = _Item("uxOptions", "&Options...", null, Keys.None, delegate { using (OptionsForm f = new OptionsForm()) f.ShowDialog(this); });
            uxTools = _Item("uxTools", "&Tools", null, Keys.None, null);
            uxTools.DropDownItems.Add(uxOptions);

            uxHelpContents = _Item("uxHelpContents", "&Contents", Resources.Help16, Keys.None, delegate { ide.ShowHelp(IdeManager.HelpType.Viewer, null, null); });
            uxContextHelp = _Item("uxContextHelp", "Help on this &Page", null, Keys.F1, new EventHandler(uxContextHelp_Click));
            uxCheckForUpdates = _Item("uxCheckForUpdates", "Check for &Updates...", null, Keys.None, delegate { ide.CheckForUpdates(); });
            uxFeedback = _Item("uxFeedback", "Send &Feedback...", null, Keys.None, new EventHandler(uxFeedback_Click));
            uxLicenseCode = _Item("uxLicenseCode", "Enter &License Code...", null, Keys.None, new EventHandler(uxLicenseCode_Click));
            uxAbout = _Item("uxAbout", "&About...", null, Keys.None, delegate { using (InfoForm f = new InfoForm()) f.ShowDialog(this); });
            uxHelp = _Item("uxHelp", "&Help", null, Keys.None, null);
            uxHelp.DropDownItems.AddRange(new ToolStripItem[] { uxHelpContents, uxContextHelp, new ToolStripSeparator(), uxCheckForUpdates, uxFeedback, uxLicenseCode, new ToolStripSeparator(), uxAbout });

            uxLogWindow = _Item("uxLogWindow", "&Log Window", null, Keys.None, delegate { LogDebugWindow.ShowLogDebugWindow(true); });
            uxCommandWindow = _Item("uxCommandWindow", "&Command Window", null, Keys.None, delegate { if (_commandController != null) CommandDebugWindow.ShowCommandDebugWindow(true, _commandController); });
            uxTestException = _Item("uxTestException", "Test &Error Dialog", null, Keys.None, new EventHandler(uxTestException_Click));
            uxInternal = _Item("uxInternal", "&Internal", null, Keys.None, null);
            uxInternal.DropDownItems.AddRange(new ToolStripItem[] { uxLogWindow, uxCommandWindow, uxTestException, new ToolStripSeparator() });

            uxMenu = new MenuStrip();
            uxMenu.Name = "uxMenu";
            uxMenu.Items.AddRange(new ToolStripItem[] { uxFile, uxEdit, uxBuildMenu, uxTools, uxHelp, uxInternal });

            uxTbNew = new ToolStripButton("New", Resources.Add24, new EventHandler(uxTbNew_Click), "uxTbNew");
            uxTbOpen = new ToolStripButton("Open", Resources.Folder32, delegate { ide.OpenProject(); }, "uxTbOpen");
            uxTbSave = new ToolStripButton("Save", Resources.Ok24, delegate { ide.SaveProject(false); }, "uxTbSave");
            uxTbUndo = new ToolStripSplitButton("Undo", null, null, "uxTbUndo");
            uxTbUndo.ButtonClick += new EventHandler(uxUndo_Click); // Click would also fire for the arrow
            uxTbUndo.DropDownOpening += new EventHandler(uxTbUndo_DropDownOpening);
            uxTbRedo = new ToolStripSplitButton("Redo", null, null, "uxTbRedo");
            uxTbRedo.ButtonClick += new EventHandler(uxRedo_Click); // Click would also fire for the arrow
            uxTbRedo.DropDownOpening += new EventHandler(uxTbRedo_DropDownOpening);
            uxTbBuild = new ToolStripButton("Build", ShapeResources.MsiExec32, delegate { _Build(false); }, "uxTbBuild");
            uxTbHelp = new ToolStripButton("Help", Resources.Help24, new EventHandler(uxContextHelp_Click), "uxTbHelp");
            uxToolBar = new ToolStripEx();
            uxToolBar.Name = "uxToolBar";
            uxToolBar.ImageScalingSize = new Size(24, 24);
            uxToolBar.Items.AddRange(new ToolStripItem[] { uxTbNew, uxTbOpen, uxTbSave, new ToolStripSeparator(), uxTbUndo, uxTbRedo, new ToolStripSeparator(), uxTbBuild, new ToolStripSeparator(), uxTbHelp });

            uxNavigation = new CategoryToolStrip();
            uxNavigation.Name = "uxNavigation";
            uxNavigation.Dock = DockStyle.Left;
            uxNavigation.SelectionChanged += new CategoryToolStrip.SelectionChangedHandler(uxNavigation_SelectionChanged);

            uxContent = new Panel();
            uxContent.Name = "uxContent";
            uxContent.Dock = DockStyle.Fill;

            uxStatus = new Jalsavik.Controls.StatusBar();
            uxStatus.Name = "uxStatus";

            SuspendLayout();
            Controls.Add(uxContent);
            Controls.Add(uxNavigation);
            Controls.Add(uxStatus);
            Controls.Add(uxToolBar);
            Controls.Add(uxMenu);
            MainMenuStrip = uxMenu;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
