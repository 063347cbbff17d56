using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Shape;
using Jalsavik.Shape.Compiler;
using Jalsavik.Shape.Ide;
using Jalsavik.Shape.Ide.UI;
using Jalsavik.Shape.Project;
using Xunit;

namespace Jalsavik.Tests
{
	// The compiler: a small project becomes an .msi through WiX source and the toolset stand-in (stubs/wix);
	// an invalid value stops the build with an error.
	public class CompilerTests
	{
		static readonly SerializationContext E = SerializationContext.Empty;

		static T _Add<T>(ISubEntities parent, T e) where T : EntityBase
		{
			parent.AddSubEntityAsBase(e);
			e.Linked = true;
			return e;
		}

		internal static ProjectData _Project()
		{
			LibraryTestProgram.Ensure();
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "stubs", "wix")))
				dir = Path.GetDirectoryName(dir);
			Environment.SetEnvironmentVariable("WIX", Path.Combine(dir, "stubs", "wix"));
			return ProjectManager.NewBlank().CurrentVersion;
		}

		internal static ShapeCompilerResult _Compile(ProjectData pd, string folder)
		{
			return new ShapeCompiler(pd).Compile(null, false, BuildSettingsEntity.LanguageBuildModeEnum.CurrentOnly, BuildSettingsEntity.PlatformBuildModeEnum.AllStandalone,
				ComponentEntity.PlatformSupport.x86, ShapeCompiler.WhatToCompileEnum.FullProject, folder, new object[0]);
		}

		internal static string _Export(string msi, string table)
		{
			Process p = Process.Start(new ProcessStartInfo("msiinfo", "export \"" + msi + "\" " + table) { UseShellExecute = false, RedirectStandardOutput = true });
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}

		[Fact]
		public void SmallProject_CompilesToMsiHoldingItsItems()
		{
			ProjectData pd = _Project();
			string folder = Path.Combine(Path.GetTempPath(), "CompilerTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string source = Path.Combine(folder, "readme.txt");
			File.WriteAllText(source, "hello");
			FolderEntityBase appDir = pd.FileSystem.RootFolder.SubFolders[0];
			_Add(appDir, new FileInstallEntity(E, appDir, "readme.txt")).SourceFilepath.SetValue(source);
			EnvironmentEntity env = _Add(pd.Environments, new EnvironmentEntity(E, pd.Environments));
			env.EnvironmentVariable.SetValue("SHAPE_HOME");
			env.Value.SetValue("[APPDIR]");
			RegistryKeyEntity hklm = pd.Registry.RootRegistry.GetSubKey("HKEY_LOCAL_MACHINE");
			RegistryKeyEntity key = _Add(hklm, new RegistryKeyEntity(E, hklm, "Acme", false, null));
			_Add(key, new RegistryValueEntity(E, key, "Path", "[APPDIR]"));
			PropertyEntity prop = _Add(pd.Properties, new PropertyEntity(E, pd.Properties, "MYPROP"));
			SetPropertyCustomActionEntity ca = _Add(pd.CustomActions, new SetPropertyCustomActionEntity(E, pd.CustomActions, "SetMyProp"));
			ca.PropertyToSet.SetValue(prop);
			ca.ValueToSet.SetValue("1");
			_Add(pd.Sequences, new CustomSequenceEntity(E, pd.Sequences)).CustomAction.SetValue(ca);
			UIDialogEntity dlg = _Add(pd.UI, new UIDialogEntity(E, pd.UI));
			UIControlEntity button = _Add(dlg, new UIControlEntity(E, dlg, UIControlTypesEnum.PushButton));
			_Add(button, new UIControlPublish(E, button, UIControlEntity.EventType.EndDialog)).Argument.SetValue("Return");

			ShapeCompilerResult result = _Compile(pd, folder);

			Assert.False(result.Messages.HasErrors, string.Join("\n", result.Messages.Messages));
			string msi = Assert.Single(result.MsiFiles);
			Assert.Contains("readme.txt", _Export(msi, "File"));
			Assert.Contains("SHAPE_HOME", _Export(msi, "Environment"));
			Assert.Contains("Acme\tPath\t[APPDIR]", _Export(msi, "Registry"));
			Assert.Contains("SetMyProp", _Export(msi, "InstallExecuteSequence"));
			Assert.Contains(dlg.Id + "\t" + button.Id + "\tEndDialog\tReturn", _Export(msi, "ControlEvent"));
			Directory.Delete(folder, true);
		}

		[Fact]
		public void InvalidValue_EndsWithErrorAndNoPackage()
		{
			ProjectData pd = _Project();
			_Add(pd.Services, new ControlServiceEntity(E, pd.Services, "Svc")).ServiceName.SetValue("");
			string folder = Path.Combine(Path.GetTempPath(), "CompilerTests_" + Guid.NewGuid().ToString("N"));

			ShapeCompilerResult result = _Compile(pd, folder);

			Assert.True(result.Messages.HasErrors);
			Assert.Contains(result.Messages.Messages, m => m.MessageType == MessageType.Error && m.SubName.EndsWith("ServiceName"));
			Assert.Empty(result.MsiFiles);
			Assert.False(Directory.Exists(folder));
		}

		[Fact]
		public void MainWindowBuild_MakesThePackagesOfTheBuildSettingsAndShowsThem()
		{
			using (new RegistryResourcesFileTypesTests.AsShapeProgram())
			{
				ProjectData pd = _Project();
				string folder = Path.Combine(Path.GetTempPath(), "CompilerTests_" + Guid.NewGuid().ToString("N"));
				pd.BuildSettings.DestinationFolder.SetValue(folder);
				pd.BuildSettings.FilenamePrefix.SetValue("MyApp");
				pd.ProductInfo.Platform64.SetValue(true);
				_Add(pd.Properties, new PropertyEntity(E, pd.Properties, "MYPROP")).DefaultValue.SetValue("HelloBuild");
				PM.Get.SetCurrentProject(pd.ParentProjectManager, true);
				string shown = null;
				Timer closer = new Timer { Interval = 200 };
				closer.Tick += delegate {
					foreach (ErrorDialog dialog in Application.OpenForms.OfType<ErrorDialog>().ToList()) {
						shown = dialog.Configuration.Header + "\n" + dialog.Configuration.Description;
						dialog.Close();
					}
				};
				closer.Start();
				using (MainForm form = new MainForm())
				{
					form.Show();
					((ToolStripMenuItem)form.MainMenuStrip.Items["uxBuildMenu"]).DropDownItems["uxBuild"].PerformClick();
				}
				closer.Stop();

				Assert.Contains("The setup was built", shown);
				Assert.Contains("one package per platform", shown);
				Assert.Equal(new[] { "MyApp_x64.msi", "MyApp_x86.msi" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
				Assert.Contains(Path.Combine(folder, "MyApp_x86.msi"), shown);
				Assert.Contains("MYPROP\tHelloBuild", _Export(Path.Combine(folder, "MyApp_x86.msi"), "Property"));
				Directory.Delete(folder, true);
			}
		}
	}
}
