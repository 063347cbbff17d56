/*
 * Appends each log line to a file by opening it in append mode, writing one line and closing it,
 * so no stream is held between calls. A missing directory is created and the open retried once.
 */
namespace Jalsavik.Logging.BitFactory //namespaces SHOULD be pascaled
{
	internal class FileLogger : Logger
	{
		private string _fileName;

		#region Properties
		public string FileName
		{
			get
			{
				return _fileName;
			}
			set
			{
				_fileName = value;
			}
		}

		#endregion

		protected FileLogger()
			: base()
		{ }

		public FileLogger(string aFileName)
			: this()
		{
			FileName = aFileName;
		}

		private System.IO.FileStream CreateFileStream()
		{
			return new System.IO.FileStream(FileName, System.IO.FileMode.Append);
		}

		private System.IO.FileStream GetFileStream()
		{
			try //create directory on the fly
			{
				return CreateFileStream();
			}
			catch(System.IO.DirectoryNotFoundException)
			{
				// If this retry also fails, the exception propagates to WriteToLog, which turns it
				// into false.
				System.IO.Directory.CreateDirectory(new System.IO.FileInfo(FileName).DirectoryName);
				return CreateFileStream();
			}
		}

		private System.IO.StreamWriter GetStreamWriter()
		{
			return new System.IO.StreamWriter(GetFileStream());
		}

		protected override bool WriteToLog(string s)
		{
			System.IO.StreamWriter sw = null;
			try
			{
				sw = GetStreamWriter();
				sw.WriteLine(s);
				return true;
			}
			catch
			{
				// Any exception while opening or writing is reported as false instead of being
				// thrown.
				return false;
			}
			finally
			{
				try
				{
					// sw is null when opening failed, so Close throws and the empty catch swallows
					// it.
					sw.Close();
				}
				catch
				{}
			}
		}
	}
}
