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

		static Context _SectionContext(Type sectionType) {
			Context context = Context.CreateRootContext().NewSubContext("");
			context.Data[SectionBase.SECTIONTYPE] = sectionType;
			return context;
		}

		static ProjectData _SaveAndReopen(ProjectData pd) {
			string file = Path.Combine(Path.GetTempPath(), "FilesPrereq_" + Guid.NewGuid().ToString("N") + GlobalConsts.ProjectFileExtension);
			pd.ParentProjectManager.Save(file);
			return ProjectManager.Load(file, false).CurrentVersion;
		}

		[Fact]
		public void Prerequisites_ShippedLibraryEntryIsImportedInOneUndoableStep_AndSaved() {
			LibraryTestProgram.Ensure();
			ProjectData pd = ProjectManager.NewBlank().CurrentVersion;
			string file = new FileListHelper().GetFileListFromFolders(new ProgramOptions().PrerequisiteFolderList, "*.iyReq ; *.xml")
				.Single(f => new PrerequisiteImport(f).PrerequisiteDisplayName == "Windows version");
			System.Collections.Generic.List<PropertyEntity> newProperties;
			PrerequisiteEntityBase prereq = new PrerequisiteImport(file).ImportFromXML(pd.Prerequisites, out newProperties);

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
	}
}
