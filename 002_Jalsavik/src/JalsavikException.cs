using System;

namespace Jalsavik
{
    /// <summary>
    /// Base of every exception of the Jalsavik libraries. Message carries the text followed by a
    /// short stack trace of where the exception was created; OriginalMessage keeps the text alone.
    /// </summary>
    public class JalsavikException : Exception
    {
        private string _originalMessage;

        public JalsavikException(string message)
            : this(1, message)
        {
        }

        public JalsavikException(string format, params object[] args)
            : this(1, string.Format(format, args))
        {
        }

        public JalsavikException(string message, Exception innerException)
            : base(_AddCallerInfo(1, message), innerException)
        {
            _originalMessage = message;
        }

        /// <param name="additionalStackTraceSkipCount">Frames above the creator to leave out of the caller info.</param>
        public JalsavikException(int additionalStackTraceSkipCount, string message)
            : base(_AddCallerInfo(additionalStackTraceSkipCount + 1, message))
        {
            _originalMessage = message;
        }

        public string OriginalMessage
        {
            get { return _originalMessage; }
        }

        private static string _AddCallerInfo(int skipCount, string message)
        {
            try
            {
                // skips this method, the constructor chain and the derived constructors
                return string.Format("{0}{1}[{2}]", message, Environment.NewLine, Log.GetCompleteShortStackTrace(skipCount + 1, 4));
            }
            catch
            {
                return message;
            }
        }
    }
}
