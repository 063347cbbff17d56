using System.Collections.Generic;
using System.Diagnostics;
using Jalsavik.Misc;

namespace Jalsavik.Shape.Compiler
{
	/// <summary>A message of the compiler: Name is "Compiler", SubName the element or step it is about.</summary>
	internal class ShapeCompilerMessage : MessageBase
	{
		public ShapeCompilerMessage(MessageType messageType, string subName, string message)
			: base(messageType, "Compiler", subName, message)
		{
		}
	}

	/// <summary>Outcome of a compile: its messages and the packages made.</summary>
	internal class ShapeCompilerResult
	{
		private MessagesManager _messages;
		private List<string> _msiFiles = new List<string>();
		private bool _deleteAfterRun;

		public ShapeCompilerResult(MessagesManager messages, bool deleteAfterRun)
		{
			_messages = messages;
			_deleteAfterRun = deleteAfterRun;
		}

		public MessagesManager Messages { get { return _messages; } }
		public List<string> MsiFiles { get { return _msiFiles; } }

		/// <summary>Hands the first package made to Windows Installer (msiexec /i); a test package is deleted at program end.</summary>
		public void StartMSIFile()
		{
			if (_msiFiles.Count == 0)
				return;
			Log.Debug("Starting msiexec for {0}", _msiFiles[0]);
			Process.Start(new ProcessStartInfo("msiexec.exe", "/i \"" + _msiFiles[0] + "\"") { UseShellExecute = false });
			if (_deleteAfterRun)
				TempFileManager.AddTempFile(_msiFiles[0]);
		}
	}
}
