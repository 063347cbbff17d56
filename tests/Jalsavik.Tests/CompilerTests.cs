/*
 * Builds projects in code, compiles them with ShapeCompiler into .msi packages using the toolset
 * that _Project points the WIX variable at, and reads the packages back through msiinfo to check
 * table rows. Every test starts from _Project, adds entities with _Add so they are linked,
 * compiles and inspects result.Messages, result.MsiFiles and the exported tables. Cases that need
 * a good package share one project compiled once through _casesMsi; failure cases each build their
 * own project and check that no package is left in the output folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Jalsavik.Controls;
using Jalsavik.Project;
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
		/// <summary>
		/// Passing the empty context makes entity constructors take their default values, as for a
		/// newly created entity.
		/// </summary>
		static readonly SerializationContext E = SerializationContext.Empty;

		/// <summary>
		/// Adds the entity to its parent and sets Linked, as VersionsEntity does for loaded paths,
		/// then returns it typed so a test can chain a setter.
		/// </summary>
		static T _Add<T>(ISubEntities parent, T e) where T : EntityBase
		{
			parent.AddSubEntityAsBase(e);
			e.Linked = true;
			return e;
		}

		internal static ProjectData _Project()
		{
			LibraryTestProgram.Ensure();
			// Walks up from the test binaries until a folder holding stubs\wix is found and sets
			// WIX to it for the compiler; if no ancestor has one, GetDirectoryName reaches null at
			// the root and Path.Combine throws.
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "stubs", "wix")))
				dir = Path.GetDirectoryName(dir);
			Environment.SetEnvironmentVariable("WIX", Path.Combine(dir, "stubs", "wix"));
			// Each call returns the current data of a new blank project, so tests do not share
			// project state.
			return ProjectManager.NewBlank().CurrentVersion;
		}

		internal static ShapeCompilerResult _Compile(ProjectData pd, string folder)
		{
			// Fixed settings: only the current language, standalone packages per platform with x86
			// support, the whole project, output into folder.
			return new ShapeCompiler(pd).Compile(null, false, BuildSettingsEntity.LanguageBuildModeEnum.CurrentOnly, BuildSettingsEntity.PlatformBuildModeEnum.AllStandalone,
				ComponentEntity.PlatformSupport.x86, ShapeCompiler.WhatToCompileEnum.FullProject, folder, new object[0]);
		}

		internal static string _Export(string msi, string table)
		{
			// Returns one table exported by msiinfo as text; the asserts match rows by their
			// tab-separated columns.
			return _Run("msiinfo", "export \"" + msi + "\" " + table);
		}

		[Fact]
		public void SmallProject_CompilesToMsiHoldingItsItems()
		{
			ProjectData pd = _Project();
			// A unique temporary folder holds the source file and receives the package, and is
			// deleted at the end.
			string folder = Path.Combine(Path.GetTempPath(), "CompilerTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string source = Path.Combine(folder, "readme.txt");
			File.WriteAllText(source, "hello");
			FolderEntityBase appDir = pd.FileSystem.RootFolder.SubFolders[0];
			// Each entity added below feeds one table checked after compiling: File, Environment,
			// Registry, InstallExecuteSequence and ControlEvent.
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

			// The joined messages become the failure text, so a failing build shows what the
			// compiler reported.
			Assert.False(result.Messages.HasErrors, string.Join("\n", result.Messages.Messages));
			string msi = Assert.Single(result.MsiFiles);
			Assert.Contains("readme.txt", _Export(msi, "File"));
			Assert.Contains("SHAPE_HOME", _Export(msi, "Environment"));
			// Key, name and value sit in adjacent columns, so the Acme key under HKLM yields Acme,
			// Path and [APPDIR] separated by tabs.
			Assert.Contains("Acme\tPath\t[APPDIR]", _Export(msi, "Registry"));
			Assert.Contains("SetMyProp", _Export(msi, "InstallExecuteSequence"));
			// The ControlEvent row holds dialog id, control id, event and argument in sequence, so
			// the expected ids are read from the entities.
			Assert.Contains(dlg.Id + "\t" + button.Id + "\tEndDialog\tReturn", _Export(msi, "ControlEvent"));
			Directory.Delete(folder, true);
		}

		[Fact]
		public void InvalidValue_EndsWithErrorAndNoPackage()
		{
			ProjectData pd = _Project();
			// The empty service name is the invalid value; the folder is never created here, so
			// the last assert shows the compiler did not create it either.
			_Add(pd.Services, new ControlServiceEntity(E, pd.Services, "Svc")).ServiceName.SetValue("");
			string folder = Path.Combine(Path.GetTempPath(), "CompilerTests_" + Guid.NewGuid().ToString("N"));

			ShapeCompilerResult result = _Compile(pd, folder);

			Assert.True(result.Messages.HasErrors);
			// The error must point at the ServiceName value through its SubName.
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
				// Platform64 together with the standalone platform mode is what yields two
				// packages, one per platform, named after the prefix.
				pd.ProductInfo.Platform64.SetValue(true);
				_Add(pd.Properties, new PropertyEntity(E, pd.Properties, "MYPROP")).DefaultValue.SetValue("HelloBuild");
				PM.Get.SetCurrentProject(pd.ParentProjectManager, true);
				string shown = null;
				// The timer hands the dialog shown after the build to the callback, which records
				// its header and description for the asserts.
				Timer closer = FilesPrerequisitesTests._ErrorDialogCloser(dialog => shown = dialog.Configuration.Header + "\n" + dialog.Configuration.Description);
				using (MainForm form = new MainForm())
				{
					form.Show();
					((ToolStripMenuItem)form.MainMenuStrip.Items["uxBuildMenu"]).DropDownItems["uxBuild"].PerformClick();
				}
				// Stopped only after the form is disposed, because the dialog appears during
				// PerformClick.
				closer.Stop();

				Assert.Contains("The setup was built", shown);
				Assert.Contains("one package per platform", shown);
				// The sorted names show exactly the two packages and nothing else in the
				// destination folder.
				Assert.Equal(new[] { "MyApp_x64.msi", "MyApp_x86.msi" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
				Assert.Contains(Path.Combine(folder, "MyApp_x86.msi"), shown);
				// The x86 package carries the property's default value in the Property table.
				Assert.Contains("MYPROP\tHelloBuild", _Export(Path.Combine(folder, "MyApp_x86.msi"), "Property"));
				Directory.Delete(folder, true);
			}
		}

		// What the project holds reaches the package: one project holds the cases below, compiled once.
		static readonly Lazy<string> _casesMsi = new Lazy<string>(_CompileCases);

		/// <summary>
		/// Unlike the folders of the first tests, this one is created up front, so checks can list
		/// its files.
		/// </summary>
		static string _NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "CompilerTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// Builds the shared cases project; _casesMsi runs it once on first use and every case test
		/// reads the same package. A failing assert here throws, and Lazy keeps that exception, so
		/// each test reading Value rethrows it.
		/// </summary>
		static string _CompileCases()
		{
			ProjectData pd = _Project();
			string folder = _NewFolder();
			// The name is set after adding, and the variable is then fetched from the list by that
			// name to set its value.
			_Add(pd.Variables, new StaticVariableEntity(E, pd.Variables)).VariableName.SetValue("CompanyUrl");
			((StaticVariableEntity)pd.Variables.GetSubEntityById("CompanyUrl")).StaticValue.SetValue("http://acme.test");
			_Add(pd.Variables, new StaticVariableEntity(E, pd.Variables)).VariableName.SetValue("BuildTag");
			((StaticVariableEntity)pd.Variables.GetSubEntityById("BuildTag")).StaticValue.SetValue("b42");
			_Add(pd.Properties, new PropertyEntity(E, pd.Properties, "HOMEPAGE")).DefaultValue.SetValue("{CompanyUrl}|{Other}|{6F9619FF-8B86-D011-B42D-00C04FC964FF}");
			EnvironmentEntity env = _Add(pd.Environments, new EnvironmentEntity(E, pd.Environments));
			env.EnvironmentVariable.SetValue("ACME_TAG");
			env.Value.SetValue("{BuildTag}");
			// services: an installed (vital) one and a controlled one with arguments
			File.WriteAllText(Path.Combine(folder, "svc.exe"), "x");
			FolderEntityBase appDir = pd.FileSystem.RootFolder.SubFolders[0];
			// svc.exe serves twice: as the file of the installed service and as the icon of the
			// file type.
			FileInstallEntity exe = _Add(appDir, new FileInstallEntity(E, appDir, "svc.exe"));
			exe.SourceFilepath.SetValue(Path.Combine(folder, "svc.exe"));
			_Add(pd.Services, new InstallServiceEntity(E, pd.Services, "AcmeSvc")).File.SetValue(exe);
			_Add(pd.Services, new ControlServiceEntity(E, pd.Services, "AcmeCtl")).Arguments.SetValue("/quiet");
			// a file type with two verbs
			ProgIdEntity progId = _Add(pd.FileExtensions, new ProgIdEntity(E, pd.FileExtensions, "Acme.Doc"));
			progId.Icon.SetValue(exe);
			// Both verbs go on the first extension the ProgId owns.
			_Add(progId.Extensions[0], new VerbEntity(E, progId.Extensions[0], "open"));
			_Add(progId.Extensions[0], new VerbEntity(E, progId.Extensions[0], "print"));
			// an expandable registry value
			RegistryKeyEntity hklm = pd.Registry.RootRegistry.GetSubKey("HKEY_LOCAL_MACHINE");
			RegistryKeyEntity key = _Add(hklm, new RegistryKeyEntity(E, hklm, "Acme", false, null));
			// ExString makes the value expandable; the package stores it with a #% prefix in front
			// of %USERPROFILE%\alpha.
			_Add(key, new RegistryValueEntity(E, key, "Home", @"%USERPROFILE%\alpha")).ValueType.SetValue(RegistryValueEntity.RegValueType.ExString);
			// a dialog: its title, an RTF text, a combo box, a push button whose ShellExecute setting was reset
			UIDialogEntity dlg = _Add(pd.UI, new UIDialogEntity(E, pd.UI));
			// The title control's text becomes the dialog title in the Dialog table.
			UIControlEntity title = _Add(dlg, new UIControlEntity(E, dlg, UIControlTypesEnum.Dialog));
			title.SetAttributeDirectly("Text", "Acme Setup");
			title.Setting.SetValue(UIControlEntity.SettingEnum.Text);
			RTFResourceEntity rtf = _Add(pd.Resources, new RTFResourceEntity(E, pd.Resources));
			// ASCII bytes of a minimal RTF text; the Control table must hold it verbatim, CR LF
			// included.
			rtf.StaticResourceData.SetValue(Encoding.ASCII.GetBytes("{\\rtf1\\ansi Licence terms\\par\r\n}"));
			UIControlEntity licence = _Add(dlg, new UIControlEntity(E, dlg, UIControlTypesEnum.ScrollableText));
			licence.SetAttributeDirectly("Text", rtf.ResourceName.Value);
			licence.Setting.SetValue(UIControlEntity.SettingEnum.RTF);
			UIControlEntity combo = _Add(dlg, new UIControlEntity(E, dlg, UIControlTypesEnum.ComboBox));
			// The combo box gets the new property MODE, which keys its list item a with the text
			// First.
			combo.Property.SetValue(_Add(pd.Properties, new PropertyEntity(E, pd.Properties, "MODE")));
			_Add(combo, new UIControlListData(E, "a", "First", null, combo));
			UIControlEntity button = _Add(dlg, new UIControlEntity(E, dlg, UIControlTypesEnum.PushButton));
			button.Setting.SetValue(UIControlEntity.SettingEnum.ShellExecute);
			// The private reset handler of the ShellExecute settings page is invoked by reflection
			// with null sender and arguments, as its reset link would; the asserts then expect the
			// button's custom action event in ControlEvent.
			using (UISettingsShellExecute page = new UISettingsShellExecute(button, FilesPrerequisitesTests._SectionContext(typeof(UIDialogsSection))))
				typeof(UISettingsShellExecute).GetMethod("uxReset_LinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(page, new object[] { null, null });

			ShapeCompilerResult result = _Compile(pd, folder);

			Assert.False(result.Messages.HasErrors, string.Join("\n", result.Messages.Messages));
			return Assert.Single(result.MsiFiles);
		}

		[Fact]
		public void Variables_StandForTheirValuesInPropertyAndEnvironment()
		{
			Assert.Contains("HOMEPAGE\thttp://acme.test|{Other}|{6F9619FF-8B86-D011-B42D-00C04FC964FF}", _Export(_casesMsi.Value, "Property"));
			// The trailing tab makes sure the whole value is b42 and not a longer text starting
			// with it.
			Assert.Contains("ACME_TAG\tb42\t", _Export(_casesMsi.Value, "Environment"));
		}

		[Fact]
		public void Services_ControlArgumentsAndVitalInstall_ReachTheirTables()
		{
			// The ServiceControl row must carry /quiet right after a numeric column that follows
			// the AcmeCtl name.
			Assert.Matches(@"\tAcmeCtl\t\d+\t/quiet\t", _Export(_casesMsi.Value, "ServiceControl"));
			// 1 | 0x8000 is 32769, expected as the fourth column after AcmeSvc.
			Assert.Matches(@"\tAcmeSvc\t[^\t]*\t\d+\t\d+\t" + (1 | 0x8000) + @"\t", _Export(_casesMsi.Value, "ServiceInstall"));
		}

		[Fact]
		public void FileType_EachVerbOfTheExtensionIsWritten()
		{
			string registry = _Export(_casesMsi.Value, "Registry");
			Assert.Contains(@"Acme.Doc\shell\open\command", registry);
			Assert.Contains(@"Acme.Doc\shell\print\command", registry);
			// No Content Type row with an empty value may be written for the extension.
			Assert.DoesNotContain("\tContent Type\t\t", registry);
		}

		// A file type's icon reaches the package as the DefaultIcon row of its ProgId.
		[Fact]
		public void ProgIdIcon_BecomesTheDefaultIconOfTheFileType()
		{
			// The DefaultIcon value is the quoted file reference [#id] of svc.exe followed by ,0;
			// the regex accepts any file id.
			Assert.Matches(@"Acme\.Doc\\DefaultIcon\t\t""\[#[^\]]+\]"",0", _Export(_casesMsi.Value, "Registry"));
		}

		[Fact]
		public void CustomActionAfterInstallFiles_InAProjectWithoutFiles_FollowsTheStandardAction()
		{
			ProjectData pd = _Project();
			SetPropertyCustomActionEntity ca = _Add(pd.CustomActions, new SetPropertyCustomActionEntity(E, pd.CustomActions, "SetMyProp"));
			ca.PropertyToSet.SetValue(_Add(pd.Properties, new PropertyEntity(E, pd.Properties, "MYPROP")));
			ca.ValueToSet.SetValue("1");
			_Add(pd.Sequences, new CustomSequenceEntity(E, pd.Sequences)).CustomAction.SetValue(ca);

			ShapeCompilerResult result = _Compile(pd, _NewFolder());

			Assert.False(result.Messages.HasErrors, string.Join("\n", result.Messages.Messages));
			string sequence = _Export(Assert.Single(result.MsiFiles), "InstallExecuteSequence");
			// With no files to install, InstallFiles keeps its standard number 4000 and the custom
			// action placed after it takes the next, 4001.
			Assert.Contains("InstallFiles\t\t4000", sequence);
			Assert.Contains("SetMyProp\t\t4001", sequence);
		}

		[Fact]
		public void FileTypeVerbWithoutIconFile_IsTheToolsetsErrorAndNoPackage()
		{
			ProjectData pd = _Project();
			ProgIdEntity progId = _Add(pd.FileExtensions, new ProgIdEntity(E, pd.FileExtensions, "Acme.Txt"));
			// A verb on a ProgId without an icon file; the error comes from the toolset, is
			// matched only by Verb in its text, and the folder must stay empty.
			_Add(progId.Extensions[0], new VerbEntity(E, progId.Extensions[0], "open"));
			string folder = _NewFolder();

			ShapeCompilerResult result = _Compile(pd, folder);

			Assert.Contains(result.Messages.Messages, m => m.MessageType == MessageType.Error && m.Message.Contains("Verb"));
			Assert.Empty(Directory.GetFiles(folder));
		}

		[Fact]
		public void ExpandableRegistryValue_KeepsItsPrefix()
		{
			Assert.Contains("Acme\tHome\t#%%USERPROFILE%\\alpha\t", _Export(_casesMsi.Value, "Registry"));
		}

		[Fact]
		public void Dialog_TitleRtfTextComboBoxProperty_AndResetShellExecuteButton_ReachThePackage()
		{
			Assert.Contains("\tAcme Setup\t", _Export(_casesMsi.Value, "Dialog"));
			string controls = _Export(_casesMsi.Value, "Control");
			Assert.Contains("{\\rtf1\\ansi Licence terms\\par\r\n}", controls);
			Assert.Contains("\tComboBox\t", controls);
			Assert.Contains("MODE\t1\ta\tFirst", _Export(_casesMsi.Value, "ComboBox"));
			Assert.Contains("PUSHBUTTON_CA", _Export(_casesMsi.Value, "ControlEvent"));
		}

		// A language without its own text takes the default language's, whichever language the IDE shows.
		[Fact]
		public void SeveralLanguages_EachPackageNamesItsLanguageInTheSummary_AndHoldsItsOwnOrTheDefaultText()
		{
			ProjectData pd = _Project();
			// Two languages next to the project's first make three packages; the test expects
			// en-us first, then de-de and fr-fr.
			pd.Language.AvailableLanguages.AddRange(new[] { "de-de", "fr-fr" });
			LocBoxed<string> value = _Add(pd.Properties, new PropertyEntity(E, pd.Properties, "MYPROP")).DefaultValue;
			value.SetValue("en-us", "Hello");
			// fr-fr gets no text of its own, so its package must show the en-us Hello while de-de
			// keeps Hallo.
			value.SetValue("de-de", "Hallo");
			// The IDE's current language is de-de to show it does not become the default.
			pd.Language.CurrentLanguage.SetValue("de-de");
			string folder = _NewFolder();

			// Unlike _Compile, every language gets its own package here.
			ShapeCompilerResult result = new ShapeCompiler(pd).Compile(null, false, BuildSettingsEntity.LanguageBuildModeEnum.AllStandalone, BuildSettingsEntity.PlatformBuildModeEnum.AllStandalone,
				ComponentEntity.PlatformSupport.x86, ShapeCompiler.WhatToCompileEnum.FullProject, folder, new object[0]);

			Assert.Equal(3, result.MsiFiles.Count);
			// The summary Template field names the platform and the language ID: 1031 for de-de,
			// 1036 for fr-fr.
			Assert.Contains("Template: Intel;1031", _Run("msiinfo", "suminfo \"" + result.MsiFiles[1] + "\""));
			Assert.Contains("Template: Intel;1036", _Run("msiinfo", "suminfo \"" + result.MsiFiles[2] + "\""));
			Assert.Contains("MYPROP\tHallo", _Export(result.MsiFiles[1], "Property"));
			Assert.Contains("MYPROP\tHello", _Export(result.MsiFiles[2], "Property"));
		}

		[Fact]
		public void ImportedDialogWithDanglingSetPropertyTarget_IsACompilerErrorAndNoPackage()
		{
			ProjectData source = _Project();
			UIDialogEntity dlg = _Add(source.UI, new UIDialogEntity(E, source.UI));
			UIControlEntity button = _Add(dlg, new UIControlEntity(E, dlg, UIControlTypesEnum.PushButton));
			// The SetProperty argument is CHOICE, a property only the source project has, so after
			// import into a fresh project its target dangles.
			_Add(button, new UIControlPublish(E, button, UIControlEntity.EventType.SetProperty)).Argument.SetValue(_Add(source.Properties, new PropertyEntity(E, source.Properties, "CHOICE")));
			string folder = _NewFolder(), sc = Path.Combine(folder, "dialogs.sc");
			// The dialog file lies in the output folder, which is why the final assert counts only
			// .msi files.
			ImportExportUIDialogs.ExportDialogsToFile(new List<UIDialogEntity> { dlg }, new List<ShowSequenceEntity>(), source, sc);
			ProjectData pd = _Project();
			// Importing only yields commands; ExecuteCommandList then runs them on the new
			// project.
			pd.ParentProjectManager.CommandController.AddCommandsToList(ImportExportUIDialogs.ImportDialogsFromFile(sc, pd, null));
			pd.ParentProjectManager.CommandController.ExecuteCommandList("import");

			ShapeCompilerResult result = _Compile(pd, folder);

			Assert.Contains(result.Messages.Messages, m => m.MessageType == MessageType.Error && m.Message.Contains("SetProperty"));
			Assert.Empty(Directory.GetFiles(folder, "*.msi"));
		}

		[Fact]
		public void FailedLink_LeavesNoPackage()
		{
			// a combo box without a property: its list items have no key, which the toolset refuses
			ProjectData pd = _Project();
			UIDialogEntity dlg = _Add(pd.UI, new UIDialogEntity(E, pd.UI));
			UIControlEntity combo = _Add(dlg, new UIControlEntity(E, dlg, UIControlTypesEnum.ComboBox));
			_Add(combo, new UIControlListData(E, "a", "First", null, combo));
			string folder = _NewFolder();

			ShapeCompilerResult result = _Compile(pd, folder);

			Assert.True(result.Messages.HasErrors);
			Assert.Empty(Directory.GetFiles(folder));
		}

		[Fact]
		public void EntryScheduledBeforeARemovedAction_IsACompilerErrorAndNoPackage()
		{
			ProjectData pd = _Project();
			ErrorMsgCustomActionEntity action = _Add(pd.CustomActions, new ErrorMsgCustomActionEntity(E, pd.CustomActions, "CheckOS"));
			CustomSequenceEntity entry = _Add(pd.Sequences, new CustomSequenceEntity(E, pd.Sequences));
			entry.CustomAction.SetValue(action);
			entry.ExecuteType.SetValue(SequenceEntity.ExecuteTypesEnum.Before);
			// BeforeAfter_Custom stays null: the reference handling cleared it when the action it named was removed
			entry.BeforeAfterType.SetValue(SequenceEntity.BeforeAfterTypeEnum.Custom);
			string folder = _NewFolder();

			ShapeCompilerResult result = _Compile(pd, folder);

			// The build must stop with an error saying the named action no longer exists, before
			// any package is written.
			Assert.Contains(result.Messages.Messages, m => m.MessageType == MessageType.Error && m.Message.Contains("no longer exists"));
			Assert.Empty(Directory.GetFiles(folder));
		}

		static string _Run(string program, string arguments)
		{
			// Standard output is read to the end before WaitForExit, so a large export cannot fill
			// the pipe and block the child; standard error is not captured.
			Process p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}
	}
}
