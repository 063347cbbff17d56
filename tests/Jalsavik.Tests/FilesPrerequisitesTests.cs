using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape;
using Jalsavik.Shape.Compiler;
using Jalsavik.Shape.Ide;
using Jalsavik.Shape.Project;
using Xunit;

namespace Jalsavik.Tests
{
	public class FilesPrerequisitesTests
	{
		static Form _Show(Control control) {
			Form form = new Form { Size = new System.Drawing.Size(900, 700) };
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Show();
			Application.DoEvents();
			return form;
		}

		static System.Collections.Generic.IEnumerable<string> _Texts(Control control) {
			return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(_Texts));
		}

		internal static Context _SectionContext(Type sectionType) {
			Context context = Context.CreateRootContext().NewSubContext("");
			context.Data[SectionBase.SECTIONTYPE] = sectionType;
			return context;
		}

		static ProjectData _SaveAndReopen(ProjectData pd) {
			string file = Path.Combine(Path.GetTempPath(), "FilesPrereq_" + Guid.NewGuid().ToString("N") + GlobalConsts.ProjectFileExtension);
			pd.ParentProjectManager.Save(file);
			return ProjectManager.Load(file, false).CurrentVersion;
		}

		/// <summary>The shipped library's "Windows version" prerequisite, imported into the project (not yet added).</summary>
		static PrerequisiteEntityBase _ImportWindowsVersion(ProjectData pd, out System.Collections.Generic.List<PropertyEntity> newProperties) {
			LibraryTestProgram.Ensure();
			string file = new FileListHelper().GetFileListFromFolders(new ProgramOptions().PrerequisiteFolderList, "*.iyReq ; *.xml")
				.Single(f => new PrerequisiteImport(f).PrerequisiteDisplayName == "Windows version");
			return new PrerequisiteImport(file).ImportFromXML(pd.Prerequisites, out newProperties);
		}

		[Fact]
		public void Prerequisites_ShippedLibraryEntryIsImportedInOneUndoableStep_AndSaved() {
			ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
			System.Collections.Generic.List<PropertyEntity> newProperties;
			PrerequisiteEntityBase prereq = _ImportWindowsVersion(pd, out newProperties);

			PrerequisitesSection section = new PrerequisitesSection(pd.Prerequisites, _SectionContext(typeof(PrerequisitesSection)));
			using (Form form = _Show(section)) {
				section.ActivateSection();
				section._AddPrerequisite(prereq, newProperties);
				Assert.Same(prereq, pd.Prerequisites.SubEntities.Single());
				// its editor is shown, with the library's conditions
				Assert.NotEmpty(section.Controls.Find("uxConditionsSingle", true));
				Assert.Equal("(VersionNT >= 603)", prereq.GetCompileableConditionString());

				pd.ParentProjectManager.CommandController.UndoLastCommandList();
				Assert.Empty(pd.Prerequisites.SubEntities);
				pd.ParentProjectManager.CommandController.RedoNextCommandList();
				section.DeactivateSection();
			}
			StandardPrerequisiteEntity loaded = (StandardPrerequisiteEntity)_SaveAndReopen(pd).Prerequisites.SubEntities.Single();
			Assert.Equal("Windows version", loaded.DisplayName);
			Assert.Equal(3, loaded.PossibleConditions.Count);
			Assert.Equal("(VersionNT >= 603)", loaded.GetCompileableConditionString());
		}

		[Fact]
		public void Files_FolderAndFilesAddedInTheTree_DuplicateNameRefused_AndSaved() {
			LibraryTestProgram.Ensure();
			ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
			FolderEntityBase appDir = pd.FileSystem.RootFolder.SubFolders[0];
			FilesSection section = new FilesSection(pd.FileSystem, _SectionContext(typeof(FilesSection)));
			using (Form form = _Show(section)) {
				section.ActivateSection();
				FolderInstallEntity bin = new FolderInstallEntity(SerializationContext.Empty, appDir, "bin");
				section._AddToFolder(appDir, bin);
				Application.RaiseIdle(EventArgs.Empty); // the model tells of changes on idle
				TreeView tree = (TreeView)section.Controls.Find("uxFolders", true)[0];
				Assert.Same(bin, tree.SelectedNode.Tag);
				Assert.NotEmpty(section.Controls.Find("uxFoldername", true));

				FileInstallEntity a = new FileInstallEntity(SerializationContext.Empty, bin, "a.txt");
				section._AddToFolder(bin, a);
				FileInstallEntity b = new FileInstallEntity(SerializationContext.Empty, bin, "b.txt");
				section._AddToFolder(bin, b);
				Application.RaiseIdle(EventArgs.Empty);
				ListView files = (ListView)section.Controls.Find("uxFiles", true)[0];
				Assert.Equal(new[] { "a.txt", "b.txt" }, files.Items.Cast<ListViewItem>().Select(i => i.Text));
				// an installed file shows its component settings
				Assert.NotEmpty(section.Controls.Find("uxComponentP", true));

				Assert.False(FilesSection._CheckRename(b, "A.TXT"));
				section._Rename(b, "c.txt");
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Equal(new[] { "a.txt", "c.txt" }, files.Items.Cast<ListViewItem>().Select(i => i.Text));
				section.DeactivateSection();
			}
			FolderEntityBase loadedBin = _SaveAndReopen(pd).FileSystem.RootFolder.SubFolders[0].SubFolders.Single();
			Assert.Equal("bin", loadedBin.DisplayName);
			Assert.Equal(new[] { "a.txt", "c.txt" }, loadedBin.Files.Select(f => f.Filename.Value));
		}

		[Fact]
		public void SelfRegistration_WithoutWindowsEndsInTheNoDataMessage() {
			LibraryTestProgram.Ensure();
			ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
			FileInstallEntity file = new FileInstallEntity(SerializationContext.Empty, pd.FileSystem.RootFolder.SubFolders[0], "server.dll");
			file.SourceFilepath.SetValue(Path.GetTempFileName());
			int registryCount = pd.Registry.RootRegistry.SubKeys.Sum(k => k.SubKeys.Count + k.Values.Count);

			string message = null;
			Timer closer = new Timer { Interval = 200 };
			closer.Tick += delegate {
				foreach (ErrorDialog dialog in Application.OpenForms.OfType<ErrorDialog>().ToList()) {
					message = string.Join(" ", _Texts(dialog));
					dialog.Close();
				}
			};
			closer.Start();
			using (SelfRegDataForm form = new SelfRegDataForm(file))
				form.ShowDialog();
			closer.Stop();
			Assert.Contains("self-registration", message);
			Assert.Equal(registryCount, pd.Registry.RootRegistry.SubKeys.Sum(k => k.SubKeys.Count + k.Values.Count));
		}

		// Issue 17: the condition cell is edited with the project's ShapeTextBox (Mono's text box cell put its own
		// editing control in), and a row typed under Mono (which raises no RowValidated) becomes a condition.
		[Fact]
		public void Prerequisites_ConditionTypedIntoTheGrid_BecomesACondition_TheEditStaysInItsRow() {
			ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
			System.Collections.Generic.List<PropertyEntity> newProperties;
			StandardPrerequisiteEntity prereq = (StandardPrerequisiteEntity)_ImportWindowsVersion(pd, out newProperties);
			pd.Prerequisites.AddSubEntityAsBase(prereq);
			StandardPrerequisiteSubSection section = new StandardPrerequisiteSubSection(prereq, _SectionContext(typeof(PrerequisitesSection)));
			using (Form form = _Show(section)) {
				section.ActivateSection();
				((IyPanel)section.Controls.Find("uxEditConditionsP", true)[0]).Expand();
				DataGridView grid = (DataGridView)section.Controls.Find("uxValues", true)[0];
				int row = grid.NewRowIndex;
				grid.CurrentCell = grid.Rows[row].Cells["uxGridCondition"];
				grid.BeginEdit(true);
				Assert.True(grid.EditingControl.Focused);
				((ShapeTextBox)grid.EditingControl).Text = "VersionNT >= 600";
				grid.CurrentCell = grid.Rows[row].Cells["uxGridText"];
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Equal("VersionNT >= 600", prereq.PossibleConditions.Last().Condition.Value);
				// the rows are built again: the edit goes on in the row of the new condition
				Assert.Equal(row, grid.CurrentCell.RowIndex);
				section.DeactivateSection();
			}
		}

		// Issue 17: the shortcut's target drop-down opens a list of its items (its designer set a height of 1), and a
		// target chosen with the keys is saved (Mono commits only a choice clicked in the list).
		[Fact]
		public void Files_ShortcutTargetChosenWithTheKeys_IsSaved() {
			LibraryTestProgram.Ensure();
			FolderEntityBase appDir = ProjectManager.NewBlank().CurrentVersion.FileSystem.RootFolder.SubFolders[0];
			FileInstallEntity app = new FileInstallEntity(SerializationContext.Empty, appDir, "app.exe");
			FileShortcutEntity shortcut = new FileShortcutEntity(SerializationContext.Empty, appDir, "App");
			appDir.AddSubEntityAsBase(app);
			appDir.AddSubEntityAsBase(shortcut);
			shortcut.Linked = true;
			FileShortcutSubSection section = new FileShortcutSubSection(shortcut, _SectionContext(typeof(FilesSection)));
			using (Form form = _Show(section)) {
				section.ActivateSection();
				TargetFileComboBox target = (TargetFileComboBox)section.Controls.Find("uxTargetFile", true)[0];
				Assert.True(target.DropDownHeight > 2 * target.ItemHeight);
				int index = target.Items.Cast<object>().ToList().FindIndex(i => i.ToString().EndsWith("app.exe"));
				target.SelectedIndex = index - 1;
				typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(target, new object[] { new KeyEventArgs(Keys.Down) });
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Same(app, shortcut.TargetFileOrFolder.Value);
				section.DeactivateSection();
			}
		}
	}
}
