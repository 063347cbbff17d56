/*
 * Routes log entries from the LogX helpers through a severity filter to an output. Log drops
 * entries below the threshold. DoLog formats the rest with the formatter made at construction, and
 * WriteToLog writes the line. CompositeLogger fans each entry out to named child loggers, and each
 * child filters again. MemoryLogger keeps a bounded queue instead of writing text and can replay
 * it into another logger. Only CompositeLogger and MemoryLogger lock anything; thresholds, the
 * formatter class and text writers are not guarded.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Jalsavik.Logging.BitFactory
{
    /// <summary>Severity of a log entry, lowest first. Information is the same value as Info.</summary>
    public enum LogSeverity
    {
        /// <summary>
        /// These numbers set the order that Log compares against SeverityThreshold, so Debug &lt;
        /// Info &lt; Warning &lt; Error &lt; Fatal.
        /// </summary>
        Debug = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
        Fatal = 4,
        /// <summary>
        /// An alias of Info, so it filters, compares and prints exactly as Info does.
        /// </summary>
        Information = Info
    }

    /// <summary>One logged message with its time, severity and category (the caller info).</summary>
    public class LogEntry
    {
        public DateTime Date;
        public LogSeverity Severity;
        public object Category;
        public string Message;

        public LogEntry(LogSeverity severity, object category, string message)
        {
            // The local time when the entry is made, not when it is written; a MemoryLogger replay
            // keeps this original time.
            Date = DateTime.Now;
            Severity = severity;
            Category = category;
            Message = message;
        }

        public string SeverityString
        {
            get
            {
                switch (Severity)
                {
                    case LogSeverity.Debug: return "Debug";
                    case LogSeverity.Info: return "Info";
                    case LogSeverity.Warning: return "Warning";
                    case LogSeverity.Error: return "Error";
                    // Any value outside the named ones also prints as Fatal; Information prints as
                    // Info because it equals Info.
                    default: return "Fatal";
                }
            }
        }
    }

    /// <summary>Turns a log entry into the line that a text logger writes.</summary>
    public abstract class LogEntryFormatter
    {
        public abstract string AsString(LogEntry entry);
    }

    /// <summary>"date time.ms - severity - category: message".</summary>
    public class LogDefaultFormatter : LogEntryFormatter
    {
        public override string AsString(LogEntry entry)
        {
            // Milliseconds are included; a null Category or Message prints as nothing between the
            // separators.
            return string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} - {1} - {2}: {3}", entry.Date, entry.SeverityString, entry.Category, entry.Message);
        }
    }

    /// <summary>
    /// Base of all loggers: entries below SeverityThreshold are dropped, the others are handed to
    /// DoLog, which by default writes the formatted line through WriteToLog.
    /// </summary>
    public abstract class Logger
    {
        /// <summary>
        /// Static and shared by all loggers, but read only in the constructor, so a change affects
        /// only loggers made afterwards. The type needs a parameterless constructor and must derive
        /// from LogEntryFormatter, or construction throws.
        /// </summary>
        private static Type _defaultFormatterClass = typeof(LogDefaultFormatter);
        /// <summary>
        /// Debug is the lowest value, so a new logger filters nothing.
        /// </summary>
        private LogSeverity _severityThreshold = LogSeverity.Debug;
        private LogEntryFormatter _formatter;

        protected Logger()
        {
            _formatter = (LogEntryFormatter)Activator.CreateInstance(_defaultFormatterClass);
        }

        public static Type DefaultFormatterClass
        {
            get { return _defaultFormatterClass; }
            set { _defaultFormatterClass = value; }
        }

        public LogSeverity SeverityThreshold
        {
            get { return _severityThreshold; }
            set { _severityThreshold = value; }
        }

        public bool Log(LogEntry entry)
        {
            // Example: with threshold Warning (2), an Info entry (1) is dropped. A dropped entry
            // still returns true, so false can only come from DoLog.
            if (entry.Severity < _severityThreshold)
            {
                return true;
            }
            return DoLog(entry);
        }

        /// <summary>
        /// Loggers that store whole entries override this and skip formatting; loggers that write
        /// text override WriteToLog instead.
        /// </summary>
        protected virtual bool DoLog(LogEntry entry)
        {
            return WriteToLog(_formatter.AsString(entry));
        }

        protected virtual bool WriteToLog(string s)
        {
            // The base logger discards the line but still reports success.
            return true;
        }

        /// <summary>
        /// Convert.ToString turns the message object into text before the entry is made; the result
        /// of Log is discarded.
        /// </summary>
        public void LogDebug(object category, object message) { Log(new LogEntry(LogSeverity.Debug, category, Convert.ToString(message))); }
        public void LogInfo(object category, object message) { Log(new LogEntry(LogSeverity.Info, category, Convert.ToString(message))); }
        public void LogWarning(object category, object message) { Log(new LogEntry(LogSeverity.Warning, category, Convert.ToString(message))); }
        public void LogError(object category, object message) { Log(new LogEntry(LogSeverity.Error, category, Convert.ToString(message))); }
        public void LogFatal(object category, object message) { Log(new LogEntry(LogSeverity.Fatal, category, Convert.ToString(message))); }
    }

    /// <summary>Hands every entry to each of its named loggers.</summary>
    public class CompositeLogger : Logger
    {
        /// <summary>
        /// Maps a name to a child logger; all three members lock this dictionary itself.
        /// </summary>
        private Dictionary<string, Logger> _loggers = new Dictionary<string, Logger>();

        public void AddLogger(string name, Logger logger)
        {
            lock (_loggers)
            {
                // The indexer is used, so adding under an existing name replaces that logger.
                _loggers[name] = logger;
            }
        }

        public void RemoveLogger(string name)
        {
            lock (_loggers)
            {
                _loggers.Remove(name);
            }
        }

        /// <summary>
        /// Runs only after this composite's own threshold has passed; each child then applies its
        /// own threshold.
        /// </summary>
        protected override bool DoLog(LogEntry entry)
        {
            bool result = true;
            lock (_loggers)
            {
                foreach (Logger logger in _loggers.Values)
                {
                    // &= does not short-circuit, so every child is still called after one returns
                    // false, and the result is false if any child returned false. The lock is held
                    // for the whole loop, so AddLogger and RemoveLogger wait until all children
                    // have logged.
                    result &= logger.Log(entry);
                }
            }
            return result;
        }
    }

    /// <summary>Keeps the last entries (at most capacity) in memory and replays them on demand.</summary>
    public class MemoryLogger : Logger
    {
        private int _capacity;
        private Queue<LogEntry> _entries = new Queue<LogEntry>();

        public MemoryLogger(int capacity)
        {
            _capacity = capacity;
        }

        protected override bool DoLog(LogEntry entry)
        {
            lock (_entries)
            {
                _entries.Enqueue(entry);
                // Drops oldest entries first. With capacity 3, the fourth entry pushes out the
                // first; with capacity 0 nothing is kept.
                while (_entries.Count > _capacity)
                {
                    _entries.Dequeue();
                }
            }
            return true;
        }

        public void LogAllTo(Logger logger)
        {
            // Debug as the minimum replays every stored entry.
            LogAllTo(logger, LogSeverity.Debug);
        }

        public void LogAllTo(Logger logger, LogSeverity minSeverity)
        {
            // Iterates a snapshot from GetLog, so the lock is not held while the target logs, and
            // entries added meanwhile are not replayed. The target still applies its own
            // threshold.
            foreach (LogEntry entry in GetLog())
            {
                if (entry.Severity >= minSeverity)
                {
                    logger.Log(entry);
                }
            }
        }

        public void Clear()
        {
            lock (_entries)
            {
                _entries.Clear();
            }
        }

        public LogEntry[] GetLog()
        {
            lock (_entries)
            {
                // The copy is taken inside the lock, oldest entry first.
                return _entries.ToArray();
            }
        }

        public LogEntry GetLastLog()
        {
            LogEntry[] entries = GetLog();
            // Null when nothing is stored.
            return entries.Length > 0 ? entries[entries.Length - 1] : null;
        }
    }

    /// <summary>Writes each line to System.Diagnostics.Debug.</summary>
    public class SimpleDebugLogger : Logger
    {
        protected override bool WriteToLog(string s)
        {
            // Debug.WriteLine only works in builds with the DEBUG symbol; without it nothing is
            // written, yet true is still returned.
            System.Diagnostics.Debug.WriteLine(s);
            return true;
        }
    }

    /// <summary>Writes each line to a TextWriter.</summary>
    public class TextWriterLogger : Logger
    {
        /// <summary>
        /// Written to without locking and never disposed here; the caller keeps ownership.
        /// </summary>
        private TextWriter _writer;

        public TextWriterLogger(TextWriter writer)
        {
            _writer = writer;
        }

        protected override bool WriteToLog(string s)
        {
            _writer.WriteLine(s);
            return true;
        }
    }

    /// <summary>The reader that LogSocketReaderReceiver is told of; nothing reads log sockets yet.</summary>
    public class LogSocketReader
    {
    }
}
