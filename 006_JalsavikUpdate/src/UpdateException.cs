/*
 * Holds an update error's reason code and a user-facing text built from it. Both constructors pass
 * the message to the base class and then call _SetReason, which looks up a localized string for
 * the reason, falls back to the enum name, and appends the base's OriginalMessage as details.
 */
using System;

namespace Jalsavik.Update
{
    /// <summary>
    /// Exception class for updater object
    /// </summary>
    public class UpdateException : JalsavikException
    {
        private UpdateExceptionReason _reason;
        private string _localizedReason;

        /// <summary>
        /// Update exception reason
        /// </summary>
        public UpdateExceptionReason Reason { get { return _reason; } }

        /// <summary>
        /// Localized string for reason
        /// </summary>
        public string LocalizedReason { get { return _localizedReason; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateException(UpdateExceptionReason reason, string message)
            : base(message)
        {
            this._SetReason(reason);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateException(UpdateExceptionReason reason, string message, params object[] args)
            : base(message, args)
        {
            this._SetReason(reason);
        }

        private void _SetReason(UpdateExceptionReason reason)
        {
            _reason = reason;

            try
            {
                // The lookup key is the reason name with a prefix, e.g. Security gives
                // "UpdateException.Security".
                _localizedReason = (string)new LocString("UpdateException." + reason.ToString());
            }
            catch
            {
                // Any failure in the lookup or cast falls back to the enum name, so the text is
                // still set.
                _localizedReason = reason.ToString();
            }

            // {1} is used twice, which puts one blank line between the reason and the details.
            _localizedReason = string.Format("{0}{1}{1}Details: {2}", _localizedReason, Environment.NewLine, base.OriginalMessage);
        }
    }
}
