using System;
using System.Text;

namespace Jalsavik.Shape
{
    /// <summary>
    /// Command line of Shape.exe: no argument starts the IDE, a bare file name opens that project,
    /// /compile builds a project without the IDE and /setversion overrides its product version.
    /// </summary>
    internal class CommandLineOptions : CommandLineOptionsBase
    {
        public enum StartActionEnum
        {
            StartIde,
            OpenProject,
            CompileProject
        }

        private StartActionEnum _startAction = StartActionEnum.StartIde;
        private string _fileName;
        private Version _setProductVersion;

        public StartActionEnum StartAction
        {
            get { return _startAction; }
        }

        /// <summary>Absolute path of the project to open or compile; null when none was given.</summary>
        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>Product version to set before compiling; null when not given.</summary>
        public Version SetProductVersion
        {
            get { return _setProductVersion; }
        }

        protected override void _ParseNextCommand(string command)
        {
            switch (command.ToLowerInvariant())
            {
                case "compile":
                    _startAction = StartActionEnum.CompileProject;
                    _SetFileName(_GetNextArg());
                    break;

                case "setversion":
                    string version = _GetNextArg();
                    try
                    {
                        _setProductVersion = new Version(version);
                    }
                    catch (Exception)
                    {
                        throw new CommandLineErrorException((string)new LocString("CommandLineOptions.InvalidVersion", version));
                    }
                    break;

                default:
                    // A Unix absolute path starts with '/' like a switch: an existing file is the project to open.
                    if (command[0] != '/' && System.IO.File.Exists("/" + command))
                    {
                        _ParseNextArg("/" + command);
                        break;
                    }
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine((string)new LocString("CommandLineOptions.UnknownSwitch", command));
                    _AddUsageText(sb);
                    throw new CommandLineErrorException(sb.ToString());
            }
        }

        protected override void _ParseNextArg(string arg)
        {
            _startAction = StartActionEnum.OpenProject;
            _SetFileName(arg);
        }

        private void _SetFileName(string arg)
        {
            if (string.IsNullOrEmpty(arg))
            {
                throw new CommandLineErrorException((string)new LocString("CommandLineOptions.FileNameMissing"));
            }
            // One project per call: a second file name is an error.
            if (_fileName != null)
            {
                throw new CommandLineErrorException((string)new LocString("CommandLineOptions.OneFileOnly", arg));
            }
            _fileName = _GetAbsolutePath(arg, true);
        }

        protected override void _AddUsageText(StringBuilder sb)
        {
            base._AddUsageText(sb);
            sb.AppendFormat((string)new LocString("CommandLineOptions.Usage"), Environment.NewLine);
            sb.AppendLine();
        }

        protected override void _ParsingFinished()
        {
            if (_setProductVersion != null && _startAction != StartActionEnum.CompileProject)
            {
                throw new CommandLineErrorException((string)new LocString("CommandLineOptions.SetVersionNeedsCompile"));
            }
        }
    }
}
