/*
 * Tests the library layer: command undo and redo, localization lookup and fallback, the error
 * dialog, progress tasks on the status bar, and the log with its debug window. Tests that need the
 * program manager or its Localization first call LibraryTestProgram.Ensure, which starts the
 * manager once per process under a lock. The command test and the test that builds its own
 * Localization skip that call. The dialog and window tests pump the WinForms message loop with a
 * Timer or Application.DoEvents, then read the forms back through Application.OpenForms and
 * Controls.Find.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Jalsavik;
using Jalsavik.Controls;
using Jalsavik.Controls.DebugWindows;
using Jalsavik.Project;
using Xunit;

// The language files of these tests (Languages/*.xml in this project).
[assembly: LocalizationLanguagesFolder("Jalsavik.Tests.Languages")]

namespace Jalsavik.Tests
{
	/// <summary>
	/// The program manager of the test process, started once as Program.Main starts the IDE's
	/// (RunMain: Init builds the Localization; Run does nothing here).
	/// </summary>
	public class LibraryTestProgram : ProgramManagerAdvancedBase<LibraryTestProgram>
	{
		/// <summary>
		/// Serializes Ensure, so tests running in parallel cannot both find no manager and call
		/// RunMain twice.
		/// </summary>
		private static readonly object _lock = new object();

		public static void Ensure()
		{
			lock (_lock)
			{
				// Get is expected to throw ProgrammingException while no manager has been started,
				// and ToString only forces the read. A value coming back means a manager already
				// exists, and nothing more is done.
				try { ProgramManagerBase.Get.ToString(); return; }
				catch (ProgrammingException) { }
				// Reached only on the first call in the process, because every later call returns
				// from the try above.
				RunMain();
			}
		}

		/// <summary>
		/// Left empty so that RunMain returns to the test instead of opening the IDE's window.
		/// </summary>
		protected override void Run() { }

		/// <summary>What the Application.ThreadException handler does with an exception.</summary>
		public void ShowThreadException(Exception ex)
		{
			// The exception's message becomes the dialog's text and the exception itself goes
			// along for the details, which ErrorDialog_OpensForExceptionWithItsDetails reads back.
			ShowErrorDialog(ProgramManagerErrorDialogType.ThreadException, ex.Message, ex);
		}
	}

	public class LibraryTests
	{
		/// <summary>
		/// A minimal undoable command over a plain list, so the controller is tested without
		/// project entities. Executing appends the text; undoing removes the first equal string.
		/// </summary>
		private class AppendCommand : CommandBase
		{
			private readonly List<string> _target;
			private readonly string _text;

			public AppendCommand(List<string> target, string text)
				: base("Append " + text, CommandStatus.Ready, CommandUndoable.Undoable, null)
			{
				_target = target;
				_text = text;
			}

			protected override void _DoExecute() { _target.Add(_text); }
			protected override void _DoUndo() { _target.Remove(_text); }
		}

		[Fact]
		public void CommandController_ExecutesListUndoesAndRedoes()
		{
			List<string> doc = new List<string>();
			CommandController controller = new CommandController();

			controller.AddCommandToList(new AppendCommand(doc, "a"));
			controller.AddCommandToList(new AppendCommand(doc, "b"));
			controller.ExecuteCommandList("Append two");
			Assert.Equal(new[] { "a", "b" }, doc);
			Assert.Equal(new[] { "Append two" }, controller.GetUndoCommandDescriptions());

			controller.UndoLastCommandList();
			Assert.Empty(doc);
			// With the only list undone nothing is left to undo, and that list becomes redoable.
			Assert.False(controller.CanUndo);
			Assert.True(controller.CanRedo);

			controller.RedoNextCommandList();
			Assert.Equal(new[] { "a", "b" }, doc);
			Assert.True(controller.CanUndo);
		}

		[Fact]
		public void Localization_ResolvesLocStringFromLanguageFile()
		{
			// Needed because LocString resolves through the program manager's Localization, not
			// one passed to it.
			LibraryTestProgram.Ensure();

			// The element takes a format argument, so "Ada" fills its placeholder to give "Hello,
			// Ada!".
			Assert.Equal("Hello, Ada!", (string)new LocString("LibraryTests.Greeting", "Ada"));
			Assert.Equal("Library tests", (string)new LocString("LibraryTests#Title"));
			// A missing element is logged and comes back marked.
			Assert.Equal("LibraryTests.Missing*", (string)new LocString("LibraryTests.Missing"));

			// a control inside a group box of the localized control is localized too
			Label label = new Label { Name = "uxLabel", Text = "Designer text" };
			// The label is nested panel, box, label. The assertion therefore fails unless
			// LocalizeControl also descends into children of child controls.
			GroupBox box = new GroupBox { Name = "uxBox" };
			box.Controls.Add(label);
			UserControl panel = new UserControl { Name = "LibraryTestsPanel" };
			panel.Controls.Add(box);
			new Localization("en-US").LocalizeControl(panel);
			Assert.Equal("Localized label", label.Text);
		}

		[Fact]
		public void Localization_FallsBackFromRegionToLanguageToDefault()
		{
			// Built directly, so no program manager is needed. For de-AT, "Greeting" is expected
			// from the German text and "Farewell" from the default language's text.
			Localization german = new Localization("de-AT");

			Assert.Equal("Hallo, Ada!", german.GetLocString("LibraryTests.Greeting", "Ada"));
			Assert.Equal("Goodbye", german.GetLocString("LibraryTests.Farewell"));
		}

		[Fact]
		public void ErrorDialog_OpensForExceptionWithItsDetails()
		{
			LibraryTestProgram.Ensure();
			string header = null, description = null;
			// A WinForms timer ticks on this thread. That only works because the dialog opened by
			// ShowThreadException runs a message loop until it is closed. The tick records the
			// dialog's texts and closes it, so the call below can return.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 300;
			timer.Tick += delegate
			{
				ErrorDialog dialog = Application.OpenForms.OfType<ErrorDialog>().FirstOrDefault();
				// Ticks before the dialog appears do nothing, and the timer keeps firing every 300
				// ms.
				if (dialog == null) return;
				// Stopped before Close, so no later tick runs again.
				timer.Stop();
				header = dialog.Configuration.Header;
				description = dialog.Configuration.Description;
				dialog.Close();
			};
			timer.Start();

			LibraryTestProgram.Get.ShowThreadException(new InvalidOperationException("Disk is on fire"));

			// header and description are set only by the tick. If no dialog ever opened they stay
			// null and the assertions fail.
			timer.Dispose();
			Assert.Equal("An unexpected error occurred.", header);
			Assert.StartsWith("Disk is on fire", description);
			Assert.Contains("System.InvalidOperationException", description);
		}

		[Fact]
		public void ErrorDialog_WrapsALongDescriptionWithinItsPanel()
		{
			LibraryTestProgram.Ensure();
			// Six long sentences joined by spaces are far wider than the dialog, so the text must
			// wrap onto several lines.
			string message = string.Join(" ", Enumerable.Repeat("candle : error CANDLE0001 : The Verb element's Target was not found.", 6));
			using (ErrorDialog dialog = new ErrorDialog(ErrorDialog.Type.Error, "Build", "The setup could not be built", message))
			{
				dialog.Show();
				Control description = dialog.Controls.Find("uxDescription", true).Single();
				// A height above two font lines means the text wrapped instead of being cut to one
				// line. The next assertion prints the bounds and the parent's client size when the
				// label spills over.
				Assert.True(description.Height > 2 * description.Font.Height);
				Assert.True(description.Width <= description.Parent.ClientSize.Width && description.Height <= description.Parent.ClientSize.Height, description.Bounds + " in " + description.Parent.ClientSize);
			}
		}

		[Fact]
		public void ProgressTask_ReachesTheStatusBarOnItsThread_KeepsItsStepWhenTheTotalChanges_IsCancelledOnlyByCancel()
		{
			LibraryTestProgram.Ensure();
			using (Form form = new Form())
			{
				Jalsavik.Controls.StatusBar bar = new Jalsavik.Controls.StatusBar();
				form.Controls.Add(bar);
				// Showing the form gives the status bar a window handle on this thread, which the
				// task started from another thread can reach.
				form.Show();
				ProgressDialogManager manager = new ProgressDialogManager { AssignedStatusBar = bar };
				int addedOn = 0;
				bar.ItemAdded += delegate { addedOn = Thread.CurrentThread.ManagedThreadId; };
				ProgressTask task = null;
				// StartTask is called from a second thread, yet the test expects ItemAdded to be
				// raised on this thread.
				Thread starter = new Thread(() => task = manager.StartTask("Copying", 10));
				starter.Start();
				starter.Join();
				// Pumps messages at most 100 times, 10 ms apart, so a call posted to this thread
				// can run; the loop stops once addedOn is set.
				for (int i = 0; i < 100 && addedOn == 0; i++) { Application.DoEvents(); Thread.Sleep(10); }
				Assert.Equal(Thread.CurrentThread.ManagedThreadId, addedOn);

				// Step 4 of 10. After the total changes to 20, the current step stays 4 and is not
				// rescaled.
				task.ReportProgress(4);
				task.AdjustNumberOfSteps(20);
				Assert.Equal(4, task.CurrentStep);

				// the task's element in the progress dialog: a click on its background is no cancel
				using (Control element = (Control)Activator.CreateInstance(typeof(ProgressDialogManager).Assembly.GetType("Jalsavik.Controls.ProgressDialogElement")))
				{
					element.GetType().GetMethod("SetAssociatedTask").Invoke(element, new object[] { task });
					// OnClick is protected, so it is invoked through reflection to simulate a
					// click on the element's background.
					typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(element, new object[] { EventArgs.Empty });
					Assert.False(task.UserWantsToCancel);
					// Calls the cancel button's handler directly; of the two calls, only this one
					// sets UserWantsToCancel.
					element.GetType().GetMethod("uxCancel_Click").Invoke(element, new object[] { element, EventArgs.Empty });
					Assert.True(task.UserWantsToCancel);
				}
				// Ends the task before the form and its status bar are disposed.
				task.Finished();
			}
		}

		[Fact]
		public void Log_WritesFileAtSeverity_AndLogDebugWindowListsEntries()
		{
			LibraryTestProgram.Ensure();
			// A fresh folder for each run, so an earlier log file cannot satisfy the assertions.
			string dir = Path.Combine(Path.GetTempPath(), "LibraryTests-" + Guid.NewGuid().ToString("N"));
			// In this sequence the file is expected to hold only entries logged between the call
			// with true and the next call with false, at Warning or above. The info entry is left
			// out and the warning is written.
			Log.InitFromProgramOptions(false, Log.Severity.Debug, dir);
			Log.InitFromProgramOptions(true, Log.Severity.Warning, dir);
			Log.Info("lt-info-entry");
			Log.Warning("lt-warning-entry");
			Log.InitFromProgramOptions(false, Log.Severity.Debug, dir);

			string file = File.ReadAllText(Path.Combine(dir, "Jalsavik Setup.log"));
			Assert.Contains("lt-warning-entry", file);
			Assert.DoesNotContain("lt-info-entry", file);

			// The window is expected to list the info entry too, although the file left it out,
			// along with the entry logged while it is open.
			LogDebugWindow.ShowLogDebugWindow(true);
			try
			{
				Log.Error("lt-live-entry"); // reaches the open window through Log.LogAdded
				string rows = "";
				// Polls up to 100 times, 100 ms apart, until the live entry appears in the list.
				for (int i = 0; i < 100 && !rows.Contains("lt-live-entry"); i++)
				{
					Application.DoEvents(); // under Mono the window lives on this thread
					Thread.Sleep(100);
					rows = _ListedRows();
				}
				Assert.Contains("lt-warning-entry", rows);
				Assert.Contains("lt-info-entry", rows);
				Assert.Contains("lt-live-entry", rows);
			}
			finally
			{
				// Closed in finally, so a failed assertion does not leave the window open for
				// other tests.
				LogDebugWindow.ShowLogDebugWindow(false);
			}
		}

		/// <summary>The texts of the rows in the log debug window's list (it runs on its own thread).</summary>
		private static string _ListedRows()
		{
			// Each row becomes its subitem texts joined by " | ", and rows are joined by newlines.
			// With no window or no list view the result is "", so the caller polls again.
			try
			{
				Form window = Application.OpenForms.OfType<LogDebugWindow>().FirstOrDefault();
				ListView list = window == null ? null : window.Controls.OfType<ListView>().FirstOrDefault();
				if (list == null) return "";
				return string.Join("\n", list.Items.Cast<ListViewItem>()
					.Select(item => string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
			}
			catch (InvalidOperationException)
			{
				return ""; // the list changed while being read; read again
			}
		}
	}
}
