/*
 * Shows the entries of Jalsavik.Log as list rows, with severity toggles, a text filter, separator
 * rows at time gaps and a per-row duration column. The static ShowLogDebugWindow keeps at most one
 * window: normally it runs on its own background thread, which pumps messages with DoEvents and
 * drains a queue; on Mono it lives on the calling thread and a timer drains the queue.
 * Log.LogAdded may fire on any thread, so _Log_LogAdded only enqueues under a lock on _logQueue,
 * and the window's own thread adds the rows. Any toggle or filter change rebuilds the list from
 * Log.GetAllLogs through _Fill. _lastDateTime is shared by _Fill, _AddEntry and the live path, and
 * drives both separators and durations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalsavik.Logging.BitFactory;

namespace Jalsavik.Controls.DebugWindows
{
    public partial class LogDebugWindow : Form
    {
        /// <summary>
        /// Holds only the most recently opened decode window; each click on Decode ErrorLog
        /// replaces it.
        /// </summary>
        private DecodeErrorLog decodeForm;

        #region Staic Interface

        /// <summary>
        /// A gap of more than this many seconds between consecutive entries inserts a separator
        /// row. For example, entries at 10:00:00.200 and 10:00:01.500 differ by 1.3 s, so a
        /// separator goes between them.
        /// </summary>
        private const double AUTOSEPARATE_SECONDS = 1.0;

        private static System.Threading.Thread _staticLogDebugThread = null;
        private static LogDebugWindow _staticLogDebugWindow = null;
        /// <summary>
        /// Volatile because the exit handler and ShowLogDebugWindow write it while the window
        /// thread's loop reads it.
        /// </summary>
        private static volatile bool _staticLogDebugAbort = false;
        /// <summary>
        /// Guards creation and teardown of the thread and window fields.
        /// </summary>
        private static object _staticLockObject = new object();

        static LogDebugWindow()
        {
            // The static constructor runs once, so the exit handler is registered once; setting
            // the abort flag on exit makes the window loop end.
            System.Windows.Forms.Application.ApplicationExit += Application_ApplicationExit;
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            _staticLogDebugAbort = true;
        }

        /// <summary>
        /// With show true, starts a window thread if none is recorded; with show false, signals
        /// abort and waits for that thread to finish.
        /// </summary>
        public static void ShowLogDebugWindow(bool show)
        {
            // Mono's X11 driver can hang when a second thread creates windows: there the window lives on the
            // calling (UI) thread and a timer brings the queued entries in.
            if (Type.GetType("Mono.Runtime") != null)
            {
                LogDebugWindow window = _staticLogDebugWindow;
                // On Mono, hiding or re-showing acts on the existing live window; a new window is
                // only built when showing and none is alive. Closing a modeless shown form
                // disposes it, so the IsDisposed test lets a closed window be replaced.
                if (!show || (window != null && !window.IsDisposed))
                {
                    if (window != null && !window.IsDisposed) { if (show) window.Show(); else window.Close(); }
                    return;
                }
                window = _staticLogDebugWindow = new LogDebugWindow();
                // Every 50 ms the tick drains the queue on the UI thread, which owns the window.
                Timer timer = new Timer() { Interval = 50 };
                timer.Tick += delegate { lock (window._logQueue) { while (window._logQueue.Count > 0) window._Log_LogAdded_LocalThread(window._logQueue.Dequeue()); } };
                window.FormClosed += delegate { timer.Dispose(); };
                timer.Start();
                window.Show();
                return;
            }
            // Reads the thread field under the lock that window creation and teardown hold.
            // Join runs outside the lock, since the teardown needs it.
            System.Threading.Thread thread;
            lock (_staticLockObject)
            { thread = _staticLogDebugThread; }
            // Abort already set means a teardown is pending: Join waits for it so the field is
            // cleared before a new thread is considered. A show request while the thread runs
            // changes nothing.
            if (thread != null)
            {
                if (_staticLogDebugAbort)
                {
                    thread.Join();
                }
                else if (!show)
                {
                    _staticLogDebugAbort = true;
                    thread.Join();
                }
            }
            lock (_staticLockObject)
            {
                // Teardown clears this field under the same lock, so a new thread starts only
                // after the old one has finished.
                if (show && _staticLogDebugThread == null)
                {
                    _staticLogDebugAbort = false;
                    _staticLogDebugThread = new System.Threading.Thread(_LogWindowThread);
                    // A background thread does not keep the process alive after the main thread
                    // ends.
                    _staticLogDebugThread.IsBackground = true;
                    _staticLogDebugThread.Start();
                }
            }
        }

        /// <summary>
        /// Creates the window on this thread so the thread owns its handle, then loops: drain the
        /// queue, pump messages, sleep. The loop ends on abort, or when the user closes or hides
        /// the window; teardown then resets the static fields so a later show starts fresh.
        /// </summary>
        private static void _LogWindowThread()
        {
            lock (_staticLockObject)
            {
                _staticLogDebugWindow = new LogDebugWindow();
            }

            _staticLogDebugWindow.Show();

            while (true)
            {
                if (_staticLogDebugAbort || _staticLogDebugWindow.IsDisposed || !_staticLogDebugWindow.Visible)
                {
                    break;
                }
                // Producers on other threads block on this lock until the whole batch has been
                // added to the list.
                lock (_staticLogDebugWindow._logQueue)
                {
                    while (_staticLogDebugWindow._logQueue.Count > 0)
                    {
                        _staticLogDebugWindow._Log_LogAdded_LocalThread(_staticLogDebugWindow._logQueue.Dequeue());
                    }
                }

                // No Application.Run loop exists on this thread, so DoEvents is what processes the
                // window's messages.
                System.Windows.Forms.Application.DoEvents();

                // Sleeping 1 ms keeps the polling loop from spinning a core.
                System.Threading.Thread.Sleep(1);
            }

            lock (_staticLockObject)
            {
                _staticLogDebugWindow.Close();
                System.Windows.Forms.Application.DoEvents();
                _staticLogDebugWindow.Dispose();
                System.Windows.Forms.Application.DoEvents();
                _staticLogDebugWindow = null;
                // Clearing the flag and the thread field lets ShowLogDebugWindow start a new
                // window thread.
                _staticLogDebugAbort = false;
                _staticLogDebugThread = null;            
            }
        }

        #region static - event ShowStateChanged

        public delegate void ShowStateChangedHandler(bool show);
        /// <summary>
        /// Synchronized on static accessors locks on the type, so concurrent subscribers do not
        /// lose each other's handlers.
        /// </summary>
        public static event ShowStateChangedHandler ShowStateChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m -= value; }
        }
        private static ShowStateChangedHandler m = null;
        /// <summary>
        /// Raised with true from OnLoad and with false from OnClosing, on the window's thread.
        /// </summary>
        protected static void OnShowStateChanged(bool show)
        {
            if (m != null)
            {
                m(show);
            }
        }
        #endregion

        private static bool _autoOpenOnSeriousLog = false;
        public static bool AutoOpenOnSeriousLog
        {
            get { return _autoOpenOnSeriousLog; }
            set
            {
                // Have to remove/add to not add this 2ce
                Jalsavik.Log.SeriousLogAdded -= _SeriousLogAdded;
                _autoOpenOnSeriousLog = value;
                if (_autoOpenOnSeriousLog)
                {
                    Jalsavik.Log.SeriousLogAdded += _SeriousLogAdded;
                }

            }
        }

        /// <summary>
        /// Any serious log entry opens the window if it is not already shown.
        /// </summary>
        private static void _SeriousLogAdded()
        {
            LogDebugWindow.ShowLogDebugWindow(true);
        }

        #endregion

        // global
        private DateTime _lastDateTime = DateTime.Now;

        /// <summary>
        /// Hand-off between LogAdded callers on any thread and the window's thread; the queue
        /// object itself is the lock.
        /// </summary>
        private Queue<LogEntry> _logQueue = new Queue<LogEntry>();

        /// <summary>
        /// Private, so windows come only from ShowLogDebugWindow.
        /// </summary>
        private LogDebugWindow()
        {
            InitializeComponent();

            // Reading Handle creates the handle, so the LogAdded subscription in OnHandleCreated
            // is already in place when _Fill reads the history. The window is placed at the left
            // edge, with its bottom on the working area's bottom.
            this.Location = new Point(0, Screen.FromHandle(this.Handle).WorkingArea.Height - this.Height);
            this.DoubleBuffered = true;

            _Fill();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (DesignTime.InDesignTime)
            { return; }

            // Subscribe on handle creation and unsubscribe on destruction, so the static event
            // holds the window only while its handle exists. The new delegate in the removal still
            // matches, because delegates compare by target and method.
            Jalsavik.Log.LogAdded += new Jalsavik.Log.LogAddedHandler(_Log_LogAdded);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (DesignTime.InDesignTime)
            { return; }

            Jalsavik.Log.LogAdded -= new Jalsavik.Log.LogAddedHandler(_Log_LogAdded);
        }

        protected override void OnLoad(EventArgs e)
        {
            OnShowStateChanged(true);
            base.OnLoad(e);
            // Sizes the Description column to the window before the first paint, then scrolls to
            // the newest row.
            LogDebugWindow_Resize(this, EventArgs.Empty);
            if (uxList.Items.Count > 0)
            { uxList.EnsureVisible(uxList.Items.Count - 1); }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            OnShowStateChanged(false);
            base.OnClosing(e);
        }

        /// <summary>
        /// inits the winom
        /// </summary>
        private void _Fill()
        {
            // Rebuilds every row from the full log history. BeginUpdate and EndUpdate suppress
            // repaints while rows are added.
            uxList.BeginUpdate();
            uxList.Items.Clear();

            TimeSpan seconds;
            foreach (LogEntry logEntry in Jalsavik.Log.GetAllLogs())
            {
                // _lastDateTime is not reset here, so the first entry is compared with the last
                // date seen; older history gives a negative gap and no leading separator. It also
                // advances for entries that _AddEntry filters out, so gaps are measured between
                // logged entries, not shown ones.
                seconds = logEntry.Date - _lastDateTime;
                if (seconds.TotalSeconds > AUTOSEPARATE_SECONDS)
                {
                    _AddSeparator();
                }
                _AddEntry(logEntry);
                _lastDateTime = logEntry.Date;
            }

            uxList.EndUpdate();
            if (uxList.Items.Count > 0)
            { uxList.EnsureVisible(uxList.Items.Count - 1); }

        }

        /// <summary>
        /// Adds an LogEntry to the queue
        /// </summary>
        /// <param name="logEntry">from other thread !</param>
        private void _Log_LogAdded(LogEntry logEntry)
        {
            // May run on any thread, so it only enqueues; rows are added later by whichever thread
            // owns the window.
            lock (_logQueue)
            {
                _logQueue.Enqueue(logEntry);
            }
        }

        /// <summary>
        /// Adds an LogEntry for teh GUI thread
        /// </summary>
        /// <param name="logEntry"></param>
        private void _Log_LogAdded_LocalThread(LogEntry logEntry)
        {
            // Runs on the window's thread for each dequeued entry, with the same separator and
            // date rules as _Fill; null entries are skipped.
            if (logEntry == null)
            {
                return;
            }
            if ((logEntry.Date - _lastDateTime).TotalSeconds > AUTOSEPARATE_SECONDS)
            {
                _AddSeparator();
            }
            _AddEntry(logEntry);
            _lastDateTime = logEntry.Date;

            if (uxList.Items.Count > 0)
            { uxList.EnsureVisible(uxList.Items.Count - 1); }
        }

        private void _AddEntry(LogEntry logEntry)
        {
            // An empty filter passes everything; otherwise the message must contain the filter
            // text, ignoring case.
            if (uxFilter.Text.Length > 0 && logEntry.Message.IndexOf(uxFilter.Text, StringComparison.InvariantCultureIgnoreCase) < 0)
            { return; }

            ListViewItem listViewItem;
            listViewItem = new ListViewItem();
            // Maps each severity to image 0–4 in ImageList order. An unchecked or unknown severity
            // returns before the row is added.
            switch (logEntry.Severity)
            {
                case LogSeverity.Fatal:
                    listViewItem.ImageIndex = listViewItem.StateImageIndex = 0;
                    if (!uxFatal.Checked)
                    { return; }
                    break;
                case LogSeverity.Error:
                    listViewItem.ImageIndex = listViewItem.StateImageIndex = 1;
                    if (!uxError.Checked)
                    { return; }
                    break;
                case LogSeverity.Warning:
                    listViewItem.ImageIndex = listViewItem.StateImageIndex = 2;
                    if (!uxWarning.Checked)
                    { return; }
                    break;
                case LogSeverity.Information:
                    listViewItem.ImageIndex = listViewItem.StateImageIndex = 3;
                    if (!uxInfo.Checked)
                    { return; }
                    break;
                case LogSeverity.Debug:
                    listViewItem.ImageIndex = listViewItem.StateImageIndex = 4;
                    if (!uxDebug.Checked)
                    { return; }
                    break;
                default:
                    return;
            }

            // Milliseconds are padded to three digits, so 7 ms becomes "007".
            string milliSec = logEntry.Date.Millisecond.ToString("000");

            // If the caller info throws, the row is still added, with missing sub-items set to "n/a".
            try
            {
                Log.CallerInfoHistory chin = logEntry.Category as Log.CallerInfoHistory;
                if (chin != null)
                {
                    listViewItem.ToolTipText = chin.GetDetailedInfos();

                    listViewItem.SubItems.Add(logEntry.Date.ToLongTimeString() + "." + milliSec);
                    listViewItem.SubItems.Add("?");
                    listViewItem.SubItems.Add(chin.ToString(-1));
                    listViewItem.SubItems.Add(chin.ToString());
                    listViewItem.SubItems.Add(logEntry.Message);
                }
                else
                {
                    listViewItem.ToolTipText = "n/a";

                    listViewItem.SubItems.Add(logEntry.Date.ToLongTimeString() + "." + milliSec);
                    listViewItem.SubItems.Add("?");
                    listViewItem.SubItems.Add("n/a");
                    listViewItem.SubItems.Add("n/a");
                    listViewItem.SubItems.Add(logEntry.Message);
                }
            }
            catch (Exception)
            {
                // A new ListViewItem starts with one sub-item, its text, so padding to six fills
                // every column.
                while (listViewItem.SubItems.Count < 6)
                { listViewItem.SubItems.Add("n/a"); }
            }

            uxList.Items.Add(listViewItem);

            // _lastDateTime still holds the previous entry's date, and the gap is written into the
            // previous row's Duration cell. For example, 10:00:00.250 then 10:00:00.730 gives
            // "480", and a 2.34 s gap gives "2.3 Sec". If that previous row is a separator, its
            // tilde cell is overwritten.
            TimeSpan ts = logEntry.Date - _lastDateTime;
            string secString;
            if (ts.TotalMilliseconds > 1000.0)
            {
                secString = ts.TotalSeconds.ToString("0.0") + " Sec";
            }
            else
            {
                secString = ((int)ts.TotalMilliseconds).ToString("0");
            }
            if (uxList.Items.Count > 1)
            {
                uxList.Items[uxList.Items.Count - 2].SubItems[2].Text = secString;
            }
        }

        private void _AddSeparator()
        {
            // Does nothing while Auto Separate is off. Otherwise the row has no image and fills
            // columns 1–5 with tildes.
            if (!uxAutoSeparate.Checked)
            { return; }

            ListViewItem listViewItem;
            listViewItem = new ListViewItem();
            listViewItem.SubItems.Add("~~~~~~~~");
            listViewItem.SubItems.Add("~~~~~~");
            listViewItem.SubItems.Add("~~~~~~");
            listViewItem.SubItems.Add("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
            listViewItem.SubItems.Add("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
            uxList.Items.Add(listViewItem);
        }

        // ******************************************************
        //                           Gui
        // ******************************************************
        private void uxClear_Click(object sender, EventArgs e)
        {
            // Empties the shared log, then rebuilds the list, leaving only the separator logic's
            // state behind.
            Jalsavik.Log.Clear();
            _Fill();
        }

        private void uxFatal_Click(object sender, EventArgs e)
        {
            // _AddEntry reads Checked, so a rebuild applies the new state; blue text marks the
            // button as on. The other severity buttons work the same way.
            uxFatal.Checked = !uxFatal.Checked;
            uxFatal.ForeColor = uxFatal.Checked ? Color.Blue : SystemColors.ControlText;
            _Fill();
        }

        private void uxError_Click(object sender, EventArgs e)
        {
            uxError.Checked = !uxError.Checked;
            uxError.ForeColor = uxError.Checked ? Color.Blue : SystemColors.ControlText;
            _Fill();
        }

        private void uxWarning_Click(object sender, EventArgs e)
        {
            uxWarning.Checked = !uxWarning.Checked;
            uxWarning.ForeColor = uxWarning.Checked ? Color.Blue : SystemColors.ControlText;
            _Fill();
        }

        private void uxInfo_Click(object sender, EventArgs e)
        {
            uxInfo.Checked = !uxInfo.Checked;
            uxInfo.ForeColor = uxInfo.Checked ? Color.Blue : SystemColors.ControlText;
            _Fill();
        }

        private void uxDebug_Click(object sender, EventArgs e)
        {
            uxDebug.Checked = !uxDebug.Checked;
            uxDebug.ForeColor = uxDebug.Checked ? Color.Blue : SystemColors.ControlText;
            _Fill();
        }

        private void uxFilter_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke rebuilds the whole list from history.
            _Fill();
        }

        private void LogDebugWindow_Resize(object sender, EventArgs e)
        {
            // Sets the Description column to the window width minus 115 pixels; a 1322-pixel-wide
            // window gives 1207.
            uxColDescription.Width = this.Width - 115;
        }

        private void uxAlwaysOnTop_Click(object sender, EventArgs e)
        {
            uxAlwaysOnTop.Checked = !uxAlwaysOnTop.Checked;
            uxAlwaysOnTop.ForeColor = uxAlwaysOnTop.Checked ? Color.Blue : SystemColors.ControlText;
            this.TopMost = uxAlwaysOnTop.Checked;
        }

        private void uxAutoSeparate_Click(object sender, EventArgs e)
        {
            uxAutoSeparate.Checked = !uxAutoSeparate.Checked;
            uxAutoSeparate.ForeColor = uxAutoSeparate.Checked ? Color.Blue : SystemColors.ControlText;
            _Fill();
        }

        private void uxDecode_Click(object sender, EventArgs e)
        {
            // Every click opens a new decode window.
            this.decodeForm = new DecodeErrorLog();
            this.decodeForm.Show();
        }

        private void uxGetCallingStackInfo_Click(object sender, EventArgs e)
        {
            if (uxList.SelectedItems.Count > 0)
            {
                // The tooltip holds the caller details or "n/a", and it is empty on separator
                // rows. Only the first selected row is shown.
                MessageBox.Show(uxList.SelectedItems[0].ToolTipText, "Calling Stack Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
