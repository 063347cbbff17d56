using System;
using System.Diagnostics;
using System.IO;
using Jalsavik.Shape.Compiler;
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

		static ProjectData _Project()
		{
			LibraryTestProgram.Ensure();
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "stubs", "wix")))
				dir = Path.GetDirectoryName(dir);
			Environment.SetEnvironmentVariable("WIX", Path.Combine(dir, "stubs", "wix"));
			return ProjectManager.NewBlank().CurrentVersion;
		}

		/// <summary>A file written into the (new) folder and installed into APPDIR.</summary>
		static FileInstallEntity _File(ProjectData pd, string folder, string name)
		{
			Directory.CreateDirectory(folder);
			string source = Path.Combine(folder, name);
			File.WriteAllText(source, "hello");
			FolderEntityBase appDir = pd.FileSystem.RootFolder.SubFolders[0];
			FileInstallEntity file = _Add(appDir, new FileInstallEntity(E, appDir, name));
			file.SourceFilepath.SetValue(source);
			return file;
		}

		static ShapeCompilerResult _Compile(ProjectData pd, string folder)
		{
			return new ShapeCompiler(pd).Compile(null, false, BuildSettingsEntity.LanguageBuildModeEnum.CurrentOnly, BuildSettingsEntity.PlatformBuildModeEnum.AllStandalone,
				ComponentEntity.PlatformSupport.x86, ShapeCompiler.WhatToCompileEnum.FullProject, folder, new object[0]);
		}

		static string _Export(string msi, string table)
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
			_File(pd, folder, "readme.txt");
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

		// Issue 17: a file type's icon reaches the package (the WiX stand-in writes the DefaultIcon row WiX makes of it).
		[Fact]
		public void ProgIdIcon_BecomesTheDefaultIconOfTheFileType()
		{
			ProjectData pd = _Project();
			string folder = Path.Combine(Path.GetTempPath(), "CompilerTests_" + Guid.NewGuid().ToString("N"));
			FileInstallEntity icon = _File(pd, folder, "app.ico");
			ProgIdEntity progId = _Add(pd.FileExtensions, new ProgIdEntity(E, pd.FileExtensions, "Acme.Doc"));
			progId.Icon.SetValue(icon);

			ShapeCompilerResult result = _Compile(pd, folder);

			Assert.False(result.Messages.HasErrors, string.Join("\n", result.Messages.Messages));
			Assert.Contains("Acme.Doc\\DefaultIcon\t\t[#" + icon.WixFileId + "],0", _Export(Assert.Single(result.MsiFiles), "Registry"));
			Directory.Delete(folder, true);
		}
	}
}
