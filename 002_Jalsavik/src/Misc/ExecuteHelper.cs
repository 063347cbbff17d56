/*
 * Starts a program on a thread of its own, waits for that process to exit, logs its exit code and
 * then deletes a given file if it still exists. StartProcess returns as soon as the thread is
 * running, and the thread reads the fields set before Start.
 */
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace Jalsavik.Misc
{
	public class ExecuteHelper
	{
		System.Threading.Thread _thread = null;
		string _processToStart = null;
		string _fileToDeleteOnExit = null;

		public static void StartProcess(string processToStart, string fileToDeleteOnExit)
		{
			ExecuteHelper executeHelper = new ExecuteHelper();
			executeHelper._processToStart = processToStart;
			executeHelper._fileToDeleteOnExit = fileToDeleteOnExit;
			executeHelper._thread = new Thread(executeHelper._RunProcessThread);
			executeHelper._thread.Start();
		}

		private void _RunProcessThread()
		{
			Log.Debug("Starting process {0}", _processToStart);
			Process process = Process.Start(_processToStart);
			Log.Debug("Thread waits for process {0} to exit", _processToStart);
			process.WaitForExit();
			Log.Debug("Process {0} exited with Exitcode {1}", _processToStart, process.ExitCode);
			// The file is deleted only after WaitForExit returns, so the process can keep using it
			// while it runs.
			if (File.Exists(_fileToDeleteOnExit))
			{
				Log.Debug("Deleting temporary file {0}", _fileToDeleteOnExit);
				File.Delete(_fileToDeleteOnExit);
			}
		}
	}
}
