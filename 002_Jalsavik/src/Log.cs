/*
 * Collects all program log output in one static front end. Every entry goes to a composite logger
 * that feeds an in-memory store, a debug-output logger and, once InitFromProgramOptions enables
 * it, a log file. The in-memory store is the single source for queries, the LogAdded event, panic
 * reports and encoded reports, so entries written before the file logger existed can still be
 * replayed into it. Each entry carries a CallerInfoHistory that is found by walking the stack past
 * every frame belonging to Log. The encode and decode methods pair up to pass the whole log around
 * as checksummed, compressed Base64 text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.IO;
using Jalsavik.Logging.BitFactory;
using Jalsavik.Misc;

namespace Jalsavik
{
    public class Log
    {
        /// <summary>
        /// Fan-out target for every Debug/Info/Warning/Error/Fatal call. Child loggers are
        /// registered under fixed names so the file logger can later be removed by name.
        /// </summary>
        private static CompositeLogger _mainLogger;
        /// <summary>
        /// Keeps past entries for GetAllLogs, GetLastLog, the LogAdded event and every replay
        /// through LogAllTo.
        /// </summary>
        private static MemoryLogger _memoryLogger;
        private static SimpleDebugLogger _debugLogger;
        /// <summary>
        /// Stays null until InitFromProgramOptions is called with createLoggingFile true.
        /// InitFromProgramOptions also uses it as the "file logging is on" flag.
        /// </summary>
        private static FileLogger _fileLogger;

        static Log()
        {
            // Set first, so that every logger created below, or later, is constructed after the
            // default formatter class is in place.
            Logger.DefaultFormatterClass = typeof(LogDefaultFormatter);
            // Log-Objekte, erzeugen
            _mainLogger = new CompositeLogger();
            _memoryLogger = new MemoryLogger(10000);
            _mainLogger.AddLogger("MemoryLogger", _memoryLogger);
            _debugLogger = new SimpleDebugLogger();
            _mainLogger.AddLogger("DebugLogger", _debugLogger);
            _fileLogger = null;
        }

        public static void InitFromProgramOptions( bool createLoggingFile, Severity severityLevel, string logFilePath)
        {
            if (createLoggingFile == true)
            {
                // FileLogger erzeugen Wert selecten
                if (_fileLogger == null)
                {
                    // A second call with createLoggingFile true skips this block, so the file is
                    // opened only once and the threshold is not changed.
                    _fileLogger = new FileLogger(Path.Combine(logFilePath, "Jalsavik Setup.log"));
                    _fileLogger.SeverityThreshold = _GetSeverity(severityLevel);
                    // Replays the entries already held in memory into the new file at the chosen
                    // severity, then registers the file logger so later entries also reach it.
                    _memoryLogger.LogAllTo(_fileLogger, _GetSeverity(severityLevel));
                    _mainLogger.AddLogger("FileLogger", _fileLogger);
                }
            }
            else
            {
                // Turning file logging off unregisters it by the name used when adding it, and
                // clears the field so a later call can create a new file logger.
                if (_fileLogger != null)
                {
                    _mainLogger.RemoveLogger("FileLogger");
                    _fileLogger = null;
                }
            }
        }

        /// <summary>
        /// Maps Log's own Severity onto the logging library's LogSeverity one to one. Any value
        /// outside the five members throws ProgrammingException.
        /// </summary>
        private static LogSeverity _GetSeverity(Severity logSeverity)
        {
            switch (logSeverity)
            {
                case Severity.Debug:
                    return LogSeverity.Debug;
                case Severity.Info:
                    return LogSeverity.Info;
                case Severity.Warning:
                    return LogSeverity.Warning;
                case Severity.Error:
                    return LogSeverity.Error;
                case Severity.Fatal:
                    return LogSeverity.Fatal;
                default:
                    throw new ProgrammingException("unknown Log Severity specified");
            }
        }

        /// <summary>
        /// Dumps the whole in-memory log into a new file in the temp folder, named "Jalsavik Setup
        /// Error Report " followed by a yyyyMMdd_hhmmss timestamp. It is called from exception
        /// handlers, so every failure is swallowed.
        /// </summary>
        public static void PanicReport()
        {
            try
            {
                string tempFilename =
                    Path.Combine(
                        Path.GetTempPath(),
                        String.Format("Jalsavik Setup Error Report {0}.log",
                            DateTime.Now.ToString("yyyyMMdd_hhmmss")));
                FileLogger panicLogger = new FileLogger(tempFilename);

                _memoryLogger.LogAllTo(panicLogger);
            }
            catch
            {
            }
        }

        public static void CI()
        {
        }

        public static void Debug(string message)
        {
            _mainLogger.LogDebug(_GetCallerInfo(), message);
            // LogAdded handlers receive the memory logger's last entry, which is the one just
            // written.
            OnLogAdded();
        }

        public static void Info(string message)
        {
            _mainLogger.LogInfo(_GetCallerInfo(), message);
            OnLogAdded();
        }

        public static void Warning(string message)
        {
            _mainLogger.LogWarning(_GetCallerInfo(), message);
            OnLogAdded();
            // Only Warning, Error and Fatal also raise SeriousLogAdded.
            OnSeriousLogAdded();
        }

        public static void Error(string message)
        {
            _mainLogger.LogError(_GetCallerInfo(), message);
            OnLogAdded();
            OnSeriousLogAdded();
        }

        public static void Fatal(string message)
        {
            _mainLogger.LogFatal(_GetCallerInfo(), message);
            OnLogAdded();
            OnSeriousLogAdded();
        }

        public static void Debug(string message, params object[] args)
        {
            // Formats first, then calls the single-argument overload. Both frames belong to Log,
            // so _GetCallerInfo skips them and still reports the outside caller.
            Debug(string.Format(message, args));
        }

        public static void Info(string message, params object[] args)
        {
            Info(string.Format(message, args));
        }

        public static void Warning(string message, params object[] args)
        {
            Warning(string.Format(message, args));
        }

        public static void Error(string message, params object[] args)
        {
            Error(string.Format(message, args));
        }

        public static void Fatal(string message, params object[] args)
        {
            Fatal(string.Format(message, args));
        }

        /// <summary>
        /// Builds the caller history for one entry. Frame 0 is this method and frame 1 its Log
        /// caller, so the loop starts at 2 and keeps going while the method belongs to Log. For
        /// example, Info(fmt, args) -&gt; Info(msg) -&gt; here stops at the first frame outside
        /// Log. That frame and the next three up the stack are stored. If the walk throws, an empty
        /// history is returned instead.
        /// </summary>
        private static CallerInfoHistory _GetCallerInfo()
        {
            CallerInfoHistory callerInfos = new CallerInfoHistory();
            try
            {
                int i = 1; // skip current _GetCallerInfo() function and the caller
                StackFrame frame;
                MethodBase mb;
                do
                {
                    i++;
                    frame = new StackFrame(i);
                    mb = frame.GetMethod();
                } while (mb.DeclaringType == typeof(Log));

                callerInfos.StackFrameList.Add(frame);
                callerInfos.StackFrameList.Add(new StackFrame(i + 1));
                callerInfos.StackFrameList.Add(new StackFrame(i + 2));
                callerInfos.StackFrameList.Add(new StackFrame(i + 3));

                return callerInfos;
            }
            catch (Exception)
            {
                return new CallerInfoHistory();
            }
        }

        /// <returns>The creator (with this function), must include the skipCount!</returns>
        public static string GetCompleteShortStackTrace(int skipCount, int backCount)
        {
            StringBuilder stringBuilder = new StringBuilder();

            // The +1 skips this method's own frame.
            StackTrace stackTrace = new StackTrace(skipCount + 1, false);

            foreach (StackFrame stackFrame in stackTrace.GetFrames())
            {
                // Lists at most backCount frames, each followed by " <- ". When more frames
                // remain, "..." ends the text. With backCount 2 and five frames the result is "A.x
                // <- B.y <- ...". A negative backCount never reaches 0, so every frame is listed.
                if (backCount-- == 0)
                {
                    stringBuilder.Append("...");
                    break;
                }
                MethodBase mb = stackFrame.GetMethod();
                stringBuilder.AppendFormat("{0}.{1} <- ", mb.DeclaringType.Name, mb.Name);
            }

            return stringBuilder.ToString();
        }

        public static void Clear()
        {
            _memoryLogger.Clear();
        }

        public static LogEntry[] GetAllLogs()
        {
            return _memoryLogger.GetLog();
        }

        public static LogEntry GetLastLog()
        {
            return _memoryLogger.GetLastLog();
        }

        /// <summary>
        /// Formats the last lastNLogs entries as "time - severity - message" lines. With 5 entries
        /// and lastNLogs 3, i starts at 2 and entries 2 to 4 are written. With lastNLogs 10, i is
        /// clamped from -5 to 0 and all entries are written.
        /// </summary>
        public static string GetLogsString(int lastNLogs)
        {
            StringBuilder builder = new StringBuilder();
            LogEntry[] logEntries = GetAllLogs();
            int i = logEntries.Length - lastNLogs;
            if (i < 0)
            {
                i = 0;
            }
            while (i < logEntries.Length)
            {
                LogEntry logEntry = logEntries[i];
                builder.AppendLine(string.Format("{0} - {1} - {2}", logEntry.Date.ToLongTimeString(), logEntry.SeverityString, logEntry.Message));
                i++;
            }
            return builder.ToString();
        }

        public delegate void LogAddedHandler(LogEntry logEntry);

        public static event LogAddedHandler LogAdded;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected static void OnLogAdded()
        {
            if (LogAdded != null)
            {
                LogAdded(GetLastLog());
            }
        }

        public static event VoidHandler SeriousLogAdded;

        protected static void OnSeriousLogAdded()
        {
            if (SeriousLogAdded != null)
            {
                SeriousLogAdded();
            }
        }

        /// <summary>
        /// Holds up to four frames: the first caller outside Log, then three further frames up the
        /// stack. An empty list comes from a failed walk.
        /// </summary>
        public class CallerInfoHistory
        {
            private List<StackFrame> _stackFrameList;

            public List<StackFrame> StackFrameList
            {
                get { return _stackFrameList; }
            }

            public CallerInfoHistory()
            {
                _stackFrameList = new List<StackFrame>();
            }

            public string GetDetailedInfo(StackFrame frame)
            {
                MethodBase mb = frame.GetMethod();
                return String.Format("{0}::{1}", mb.DeclaringType.Name, mb.Name);
            }

            /// <summary>
            /// Labels the frames 0, -1, -2, -3, matching the level argument that ToString(level)
            /// expects.
            /// </summary>
            public string GetDetailedInfos()
            {
                int level = 0;
                StringBuilder infoBuilder = new StringBuilder();
                foreach (StackFrame frame in _stackFrameList)
                {
                    infoBuilder.AppendLine((level--).ToString() + ": " + GetDetailedInfo(frame));
                }
                return infoBuilder.ToString();
            }

            public override string ToString()
            {
                return ToString(0);
            }

            /// <summary>
            /// Level is zero or negative: 0 gives the first caller and -1 the frame above it. When
            /// the list has too few frames, "Error!" is returned.
            /// </summary>
            public string ToString(int level)
            {
                if (_stackFrameList.Count > -level)
                {
                    return GetDetailedInfo(_stackFrameList[-level]);
                }
                return "Error!";
            }
        }

        /// <summary>
        /// Numeric order runs from Debug 0 up to Fatal 4. _GetSeverity translates these values to
        /// the library's LogSeverity.
        /// </summary>
        public enum Severity
        {
            Debug = 0,
            Info = 1,
            Warning = 2,
            Error = 3,
            Fatal = 4
        }

        /// <summary>
        /// Replays the whole memory log as text, encodes it as UTF-8, compresses it and prefixes a
        /// 20-byte hash of the compressed bytes. The result is Base64 with line breaks. Any failure
        /// yields "ERROR!". DecodeLogReport reverses these steps.
        /// </summary>
        public static string CreateCompleteEncodedLogReport()
        {
            try
            {
                StringWriter writer = new StringWriter();
                TextWriterLogger textWriterLogger = new TextWriterLogger(writer);
                _memoryLogger.LogAllTo(textWriterLogger);
                string log = writer.ToString();
                byte[] logAsByteArray = Encoding.UTF8.GetBytes(log);
                byte[] compressLogByteArray = CompressHelper.Compress(logAsByteArray);
                List<byte> data = new List<byte>();
                data.AddRange(HashHelper.Hash(compressLogByteArray, 20));
                data.AddRange(compressLogByteArray);
                return Convert.ToBase64String(data.ToArray(), Base64FormattingOptions.InsertLineBreaks);
            }
            catch
            {
                return "ERROR!";
            }
        }

        public static string DecodeLogReport(string encodedData)
        {
            string result = "";
            try
            {
                // Trim removes surrounding whitespace from pasted input. Input shorter than 20
                // bytes makes GetRange throw, which ends in "ERROR, invalid input data!".
                List<byte> data = new List<byte>(Convert.FromBase64String(encodedData.Trim()));
                byte[] checksum = data.GetRange(0, 20).ToArray();
                data.RemoveRange(0, 20);
                byte[] compressLogByteArray = data.ToArray();
                byte[] computedChecksum = HashHelper.Hash(compressLogByteArray, 20);
                // A checksum mismatch only adds a warning line. Decompression is still attempted
                // and the text is returned after the warning.
                if (!ArrayHelper.Compare(checksum, computedChecksum))
                {
                    result += "ERROR, invalid checksum." + Environment.NewLine;
                }
                byte[] logAsByteArray = CompressHelper.Decompress(compressLogByteArray);
                result += Encoding.UTF8.GetString(logAsByteArray);
                return result;
            }
            catch
            {
                return result + "ERROR, invalid input data!";
            }
        }
    }
}
