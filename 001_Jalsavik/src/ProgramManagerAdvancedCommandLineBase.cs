/*
 * Program manager layer for command-line programs: the sealed Run checks that options were
 * supplied, detects whether the process has a console, parses the options and then either calls
 * the abstract Run(bool) or reports a message or error and sets a negative exit code. The generic
 * subclasses add a typed Get and RunMain, and the command-line one also creates its options object
 * during Init, as the options setter requires.
 */
using System;
using System.Windows.Forms;
using Jalsavik.WindowsAPI;
using Jalsavik.Controls;

namespace Jalsavik
{
	public abstract class ProgramManagerAdvancedCommandLineBase : ProgramManagerAdvancedBase
	{
		private CommandLineOptionsBase _commandLineOptions;
		public CommandLineOptionsBase CommandLineOptions
		{
			get { return _commandLineOptions; }

			// The options may be set once, and only while IsInitialized is false; a second or late
			// assignment throws.
			set
			{
				if (_commandLineOptions != null)
				{
					throw new ProgrammingException("_commandLineOptions can only be set once");
				}
				if (this.IsInitialized)
				{
					throw new ProgrammingException("_commandLineOptions must be set before being initialized (inside Init())");
				}

				_commandLineOptions = value;
			}
		}

		private bool _inConsole;
		public bool InConsole
		{
			get { return _inConsole; }
		}

		public static new ProgramManagerAdvancedCommandLineBase Get
		{
			get { return (ProgramManagerAdvancedCommandLineBase)ProgramManagerBase.Get; }
		}

		protected abstract void Run(bool customCommandLineArgs);
		protected sealed override void Run()
		{
			if (_commandLineOptions == null)
			{
				throw new ProgrammingException("_commandLineOptions must be set before Run()");
			}

			try
			{
				// A console window handle other than zero means output can go to the console; any
				// exception from the call leads to the Unix platform check instead.
				_inConsole = WinAPI.GetConsoleWindow() != IntPtr.Zero;
			}
			catch
			{
				// No kernel32 (Mono on Linux/macOS): there a program given arguments was started from a terminal.
				_inConsole = Environment.OSVersion.Platform == PlatformID.Unix;
			}

			// Normal passes false and Custom passes true to Run(bool).
			switch (_commandLineOptions.Parse())
			{
				case CommandLineOptionsBase.StatusEnum.Normal:
					Run(false);
					break;

				case CommandLineOptionsBase.StatusEnum.Custom:
					Run(true);
					break;

				case CommandLineOptionsBase.StatusEnum.Message:
					// Output goes to standard output in a console, otherwise to a dialog with the
					// product name; the exit code is -2 for a message and -1 for an error.
					if (InConsole)
					{
						Console.WriteLine(_commandLineOptions.OutMessage);
					}
					else
					{
						ErrorDialog.Show(null, ErrorDialog.Type.Info, "ErrorDialogs.CommandLine", new object[] { Application.ProductName, _commandLineOptions.OutMessage });
					}

					Environment.ExitCode = -2;
					break;
					

				case CommandLineOptionsBase.StatusEnum.Error:
					if (InConsole)
					{
						Console.WriteLine(_commandLineOptions.OutMessage);
					}
					else
					{
						ErrorDialog.Show(null, ErrorDialog.Type.Error, "ErrorDialogs.CommandLine", new object[] { Application.ProductName, _commandLineOptions.OutMessage });
					}

					Environment.ExitCode = -1;
					break;
				
				default:
					throw new ProgrammingException("unknown CommandLineOptionsBase.StatusEnum");
			}
		}
	}

    public abstract class ProgramManagerAdvancedCommandLineBase<PROGRAMMANAGER, COMMANDLINEOPTIONS>
        : ProgramManagerAdvancedCommandLineBase
        where PROGRAMMANAGER : ProgramManagerAdvancedCommandLineBase<PROGRAMMANAGER, COMMANDLINEOPTIONS>, new()
        where COMMANDLINEOPTIONS : CommandLineOptionsBase, new()
    {
        public new static PROGRAMMANAGER Get
        {
            get { return (PROGRAMMANAGER)ProgramManagerBase.Get; }
        }

        public new COMMANDLINEOPTIONS CommandLineOptions
        {
            get { return (COMMANDLINEOPTIONS)base.CommandLineOptions; }
        }

        protected override void Init()
        {
            base.Init();

            // Created here because the setter rejects assignment once IsInitialized is true; the
            // typed CommandLineOptions getter later casts this object back to COMMANDLINEOPTIONS.
            base.CommandLineOptions = new COMMANDLINEOPTIONS();
        }
        
        /// <summary>
        /// Starts the base run logic with the concrete manager type, which must have a
        /// parameterless constructor.
        /// </summary>
        protected static void RunMain()
        {
            ProgramManagerBase.RunMain<PROGRAMMANAGER>();
        }
    }

    public abstract class ProgramManagerAdvancedBase<PROGRAMMANAGER>
        : ProgramManagerAdvancedBase
        where PROGRAMMANAGER : ProgramManagerAdvancedBase<PROGRAMMANAGER>, new()
    {
        public new static PROGRAMMANAGER Get
        {
            get { return (PROGRAMMANAGER)ProgramManagerBase.Get; }
        }

        protected static void RunMain()
        {
            ProgramManagerBase.RunMain<PROGRAMMANAGER>();
        }
    }
}
