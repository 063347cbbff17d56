/*
 * Turns the process's command-line arguments into a status and an accumulated output message, and
 * leaves the meaning of each option to a subclass. Parse rebuilds the message with startup text
 * and reads Environment.GetCommandLineArgs, skipping element 0. It walks the remaining arguments
 * with one cursor that _GetNextArg and _PreviewNextArg share, so subclass handlers can consume
 * option values. Tokens starting with '-' or '/' go to _ParseNextCommand and all others go to
 * _ParseNextArg, while help switches stop parsing and add usage text. Subclasses report problems
 * by throwing CommandLineErrorException or CommandLineMessageException; these become Error or
 * Message status, with the exception text appended.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Jalsavik
{
    public abstract class CommandLineOptionsBase
    {
        public enum StatusEnum
        {
            Error,
            Message,
            Normal,
            Custom
        }

        /// <summary>
        /// Starts as Error until Parse runs, so Status reads Error before any parse.
        /// </summary>
        private StatusEnum _status;

        private StringBuilder _outMessage;

        private string[] _commandLineArguments;

        /// <summary>
        /// Cursor into _commandLineArguments, shared by the get, preview and can-get helpers, so
        /// subclass handlers called from _Parse advance the same position the main loop reads.
        /// </summary>
        private int _argIdx;

        /// <summary>
        /// Base constructor. Initializes member variables.
        /// </summary>
        public CommandLineOptionsBase()
        {
            _status = StatusEnum.Error;
            _outMessage = new StringBuilder();
        }

        // Properties

        public StatusEnum Status
        {
            get
            {
                return _status;
            }
        }

        public string OutMessage
        {
            get
            {
                return _outMessage.ToString();
            }
        }

        // Retrieving command-line arguments

        private void _InitGetNextArg()
        {
            // Index 1 skips element 0 of GetCommandLineArgs, which holds the program itself rather
            // than a user argument.
            _argIdx = 1;
        }

        protected bool _CanGetNextArg()
        {
            // Only valid once _Parse has loaded _commandLineArguments.
            return _argIdx < _commandLineArguments.Length;
        }

        protected string _GetNextArg()
        {
            if (_argIdx < _commandLineArguments.Length)
            {
                // Post-increment returns the current token and then advances the cursor. Past the
                // end the method returns null, so a handler reading an option value should check
                // for null.
                return _commandLineArguments[_argIdx++].Trim();
            }
            else
            {
                return null;
            }
        }

        protected string _PreviewNextArg()
        {
            if (_argIdx < _commandLineArguments.Length)
            {
                // Same lookup as _GetNextArg but leaves the cursor in place, so a handler can
                // inspect the next token before deciding to consume it.
                return _commandLineArguments[_argIdx].Trim();
            }
            else
            {
                return null;
            }
        }

        // Parsing implementation

        public StatusEnum Parse()
        {
            // Storing the result keeps Status in step with the latest parse; if an unhandled
            // exception escapes, _status keeps its previous value.
            return _status = _Parse();
        }

        private StatusEnum _Parse()
        {
            // A fresh builder on each call keeps output from an earlier Parse out of this one.
            _outMessage = new StringBuilder();
            _outMessage.AppendLine();

            _AddStartupText(_outMessage);
            _outMessage.AppendLine();
            
            _commandLineArguments = Environment.GetCommandLineArgs();
            try
            {
                // A run with only the program entry yields Normal, which is distinct from Custom
                // for a run that had arguments.
                if (_commandLineArguments.Length <= 1)
                {
                    _ParsingFinished();
                    return StatusEnum.Normal;
                }

                _InitGetNextArg();

                string arg;
                while (_CanGetNextArg())
                {
                    arg = _GetNextArg();

                    // Requiring length 2 or more makes a lone "-" or "/" a plain argument; "/x"
                    // becomes command "x".
                    if ((arg.Length >= 2) && ((arg[0] == '-') || (arg[0] == '/')))
                    {
                        arg = arg.Substring(1);

                        // "/?", "-HELP" and "--help" all match, because one leading dash is
                        // stripped first. Any remaining arguments are ignored and _ParsingFinished
                        // is not called.
                        if ((arg == "?") || (arg.ToLower() == "help") || (arg.ToLower() == "-help"))
                        {
                            _AddUsageText(_outMessage);
                            return StatusEnum.Message;
                        }

                        _ParseNextCommand(arg);
                    }
                    else
                    {
                        _ParseNextArg(arg);
                    }
                }

                _ParsingFinished();
                return StatusEnum.Custom;
            }
            catch (CommandLineErrorException ex)
            {
                // Other exception types are not caught here and propagate out of Parse.
                _outMessage.AppendLine(ex.Message);
                return StatusEnum.Error;
            }
            catch (CommandLineMessageException ex)
            {
                _outMessage.AppendLine(ex.Message);
                return StatusEnum.Message;
            }
        }

        /// <summary>
        /// Receives the switch with its first '-' or '/' removed.
        /// </summary>
        protected abstract void _ParseNextCommand(string command);

        protected abstract void _ParseNextArg(string arg);

        // Virtual methods

        protected virtual void _AddStartupText(StringBuilder sb)
        {
            string copyright = "";
            AssemblyCopyrightAttribute copyrightAttribute = Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                typeof(AssemblyCopyrightAttribute)) as AssemblyCopyrightAttribute;
            if (copyrightAttribute != null)
            {
                copyright = copyrightAttribute.Copyright;
            }

            sb.AppendFormat((string)new LocString("CommandLine.DefaultStartupText"), Environment.NewLine,
                Application.ProductName, Application.ProductVersion, copyright);
            sb.AppendLine();
        }

        protected virtual void _AddUsageText(StringBuilder sb)
        {
            sb.AppendFormat((string)new LocString("CommandLine.DefaultUsage"), Environment.NewLine);
            sb.AppendLine();
        }

        /// <summary>
        /// Runs after a no-argument start or after every argument is consumed, but not after help
        /// or a caught exception.
        /// </summary>
        protected virtual void _ParsingFinished()
        {
        }

        // Helper methods

        protected string _GetAbsolutePath(string relativeFileName, bool mustExist)
        {
            string absoluteFileName;
            try
            {
                // Relative names resolve against the current working directory, and any failure
                // becomes a CommandLineErrorException.
                absoluteFileName = System.IO.Path.GetFullPath(relativeFileName);
            }
            catch
            {
                throw new CommandLineErrorException((string)new LocString("CommandLine.FileNameResolveError", relativeFileName));
            }
            
            // File.Exists is false for a directory, so with mustExist a directory path is
            // rejected.
            if (mustExist && !System.IO.File.Exists(absoluteFileName))
            {
                throw new CommandLineErrorException((string)new LocString("CommandLine.FileDoesNotExist", relativeFileName));
            }

            return absoluteFileName;
        }
    }
}
