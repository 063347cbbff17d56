/*
 * Exercises the shell around the Shape program from end to end: stored options, the command line
 * of Shape.exe run under mono, license key checks, loading a project file, the main window title,
 * the help file and sending feedback to a local service. Tests that touch the user's configuration
 * point XDG_CONFIG_HOME at a fresh temporary folder, so they start from defaults and leave the
 * real user folder alone. The in-process options test restores the variable afterwards. The
 * feedback test starts a Python stub service and kills it when it is done.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Jalsavik.Feedback;
using Jalsavik.Help;
using Jalsavik.Shape;
using Jalsavik.Shape.Ide;
using Jalsavik.Shape.Project;
using Jalsavik.Update;
using Xunit;

namespace Jalsavik.Tests
{
	public class ShellTests
	{
		/// <summary>
		/// Each call creates a new folder under the system temp path, named with a GUID in "N" form
		/// (32 hex digits, no hyphens); nothing here removes these folders.
		/// </summary>
		static string _NewTempFolder() {
			string folder = Path.Combine(Path.GetTempPath(), "JalsavikTest_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>Runs Shape.exe with the given arguments and its options in a folder of its own.</summary>
		static int _RunShape(string arguments, out string output) {
			// The program path is quoted so that a folder with spaces stays one argument; the
			// arguments are appended as given, without quoting.
			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(ProgramOptions.ShapeAppExeFolder, "Shape.exe") + "\" " + arguments);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			// The child process gets its own empty configuration folder, so it runs with default
			// options.
			info.EnvironmentVariables["XDG_CONFIG_HOME"] = _NewTempFolder();
			using (Process shape = Process.Start(info)) {
				// Output is read to the end before waiting, because waiting first could block once
				// the child fills the redirected pipe.
				output = shape.StandardOutput.ReadToEnd();
				// The test fails if Shape.exe has not exited within 60 seconds.
				Assert.True(shape.WaitForExit(60000));
				return shape.ExitCode;
			}
		}

		[Fact]
		public void Options_AreSavedAndLoadedFromTheUsersFolder() {
			// The old value is kept so the finally block can put it back for the other tests in
			// the same process.
			string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _NewTempFolder());
			try {
				ProgramOptions options = ProgramOptions.LoadFromFile();
				Assert.Empty(options.RecentProjectFileList);
				options.CreateLoggingFile = true;
				options.LogSeverityLevel = Log.Severity.Debug;
				options.MinimumUpdateLevel = UpdateLevel.Development;
				options.Splitters.Set("FeaturesSection", 0.4);
				options.AddRecentProjectFile("a.shape");
				options.AddRecentProjectFile("b.shape");
				// Adding "a.shape" a second time must not make a third entry; after loading, the
				// list is exactly a, then b.
				options.AddRecentProjectFile("a.shape");
				options.SaveToFile();

				ProgramOptions loaded = ProgramOptions.LoadFromFile();
				Assert.True(loaded.CreateLoggingFile);
				Assert.Equal(Log.Severity.Debug, loaded.LogSeverityLevel);
				Assert.Equal(UpdateLevel.Development, loaded.MinimumUpdateLevel);
				// 0.25 is the default that Get returns for a missing key, so only a stored 0.4
				// passes.
				Assert.Equal(0.4, loaded.Splitters.Get("FeaturesSection", 0.25));
				Assert.Equal(new[] { "a.shape", "b.shape" }, loaded.RecentProjectFileList);
				Assert.Single(loaded.LanguageFilePaths);
			} finally {
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
			}
		}

		[Fact]
		public void CommandLine_UnknownSwitchPrintsTheUsage() {
			string output;
			// -1, which Unix reports as 255
			Assert.Equal(255, _RunShape("/bogus", out output) & 0xFF);
			Assert.Contains("Unknown switch \"/bogus\"", output);
			Assert.Contains("/compile <file>", output);
		}

		[Fact]
		public void License_MadeUpCodeIsRefused() {
			ShapeLicense license = new ShapeLicense();
			// The key has the four-group shape but was never issued, so the edition must stay
			// Unlicensed.
			license.SetLicenseKey("ABCD-EFGH-IJKL-MNOP");
			Assert.Equal(ShapeEdition.Unlicensed, license.LicensedEdition);
		}

		[Fact]
		public void Project_BrokenFileIsRefused() {
			string file = Path.Combine(_NewTempFolder(), "broken" + GlobalConsts.ProjectFileExtension);
			File.WriteAllText(file, "this is not a project");
			// Any exception type is accepted; the test only requires that loading fails.
			Assert.ThrowsAny<Exception>(() => ProjectManager.Load(file, false));
		}

		[Fact]
		public void MainWindowTitle_MarksAChangeAfterASave() {
			using (new RegistryResourcesFileTypesTests.AsShapeProgram()) {
				ProjectManager project = ProjectManager.NewBlank();
				PM.Get.SetCurrentProject(project, true);
				using (MainForm form = new MainForm()) {
					project.CommandController.ExecuteCommand(new ChangeBoxedValueCommand<string>(project.CurrentVersion.BuildSettings.FilenamePrefix, "A", "first"));
					project.Save(Path.Combine(_NewTempFolder(), "p" + GlobalConsts.ProjectFileExtension));
					// The title is refreshed by hand only after the save; the second change is
					// made with no such call, so it checks that the form marks a change on its
					// own.
					form.UpdateTitle(); // as the save menu does
					Assert.DoesNotContain("*", form.Text);
					project.CommandController.ExecuteCommand(new ChangeBoxedValueCommand<string>(project.CurrentVersion.BuildSettings.FilenamePrefix, "B", "second"));
					Assert.Contains("*", form.Text);
				}
			}
		}

		[Fact]
		public void HelpFile_HoldsEveryDocumentTheIdeAsksFor() {
			HelpFile help = new HelpFile(Path.Combine(ProgramOptions.ShapeAppExeFolder, "Help", "Shape.help.xml"));
			// every help path the IDE's code names: the sections' (their HelpButtons and F1 ask for it), the main window's, the about box's
			List<string> ids = new List<string>();
			// Every .cs file under the IDE's source folder is scanned for string literals that
			// look like help paths: one or more lowercase segments, each starting with a slash,
			// such as "/welcome" or "/a/b".
			foreach (string file in Directory.GetFiles(Path.Combine(HelpLicenseUpdateTests._RepositoryFolder(), "007_JalsavikShape", "src"), "*.cs", SearchOption.AllDirectories)) {
				foreach (Match path in Regex.Matches(File.ReadAllText(file), "\"(/[a-z]+(?:/[a-z]+)*)\"")) {
					ids.Add(path.Groups[1].Value);
				}
			}
			// Guards against the regex finding nothing, which would let the loop below pass
			// without checking anything.
			Assert.Contains("/welcome", ids);
			foreach (string id in ids) {
				// Each id must resolve to a document whose FullId is that same id, so a lookup
				// that falls back to another document fails; the id is the assertion message.
				Assert.True(help.GetDocument(id) != null && help.GetDocument(id).FullId == id, id);
			}
		}

		[Fact]
		public void Feedback_ReportReachesTheServiceAndDecodes() {
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries until it reaches a folder that contains "stubs".
			while (!Directory.Exists(Path.Combine(folder, "stubs"))) {
				folder = Path.GetDirectoryName(folder);
			}
			string data = Path.Combine(_NewTempFolder(), "data");
			// With port 0 the service picks a free port; the first line it prints is read as the
			// URL to send to.
			ProcessStartInfo info = new ProcessStartInfo("python3", string.Format("\"{0}\" --port 0 --password secret --data \"{1}\"", Path.Combine(folder, "stubs", "update-service", "update_service.py"), data));
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			Process service = Process.Start(info);
			try {
				string serviceUrl = service.StandardOutput.ReadLine();
				// The marker is logged before the report is built, so it can be found later in the
				// decoded log details.
				Log.Info("feedback test marker");
				FeedbackForm.SendFeedback(serviceUrl, "Bug report", "me@example.org", "It broke & stopped", Log.CreateCompleteEncodedLogReport());

				// The stub stores each report as a file under data/feedback; exactly one must be
				// there.
				string[] stored = Directory.GetFiles(Path.Combine(data, "feedback"));
				Assert.Single(stored);
				string report = File.ReadAllText(stored[0]);
				Assert.Contains("It broke & stopped", report);
				// The details value is taken from the stored text with a regex, and its escaped
				// newlines are restored before decoding; the pattern stops at the first quote.
				string details = System.Text.RegularExpressions.Regex.Match(report, "\"details\": \"([^\"]*)\"").Groups[1].Value.Replace("\\n", "\n");
				Assert.Contains("feedback test marker", Log.DecodeLogReport(details));
			} finally {
				// The service is killed even when an assertion fails, so no process is left
				// running.
				service.Kill();
			}
		}
	}
}
