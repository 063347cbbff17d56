using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.ComponentModel;
using System.Drawing;

using Jalsavik.Controls;
using Jalsavik.Update.IyUpdateService;
using Jalsavik.Misc;
using Jalsavik.Advanced;
using Jalsavik.Update.Properties;

namespace Jalsavik.Update
{
    /// <summary>
    /// Defines the update window for updating
    /// </summary>
    public partial class UpdaterWindow : Form
    {                        
        /// <summary>
        /// This enumeration holds the different update states
        /// </summary>
        private enum State
        {
            Searching,          // Look for version
            NoUpdates,          // No update found
            UpdatesAvailable,   // A new update was found
            Download,           // The new version is downloading
            Install,            // The new version is installing
            Error,              // Exception while updating
        }
        
        #region Members

        /// <summary>
        /// Holds the updater class that does the actual updating
        /// </summary>
        private Updater _updater;

        /// <summary>
        /// Determines if the update process should be aborted or not
        /// </summary>
        private bool _aborted = false;

        /// <summary>
        /// Hold a potential update exception that was thrown
        /// </summary>
        private UpdateException _updateException = null;

        #endregion

        #region Delegates

        /// <summary>
        /// This handler is called before starting the update process.
        /// By setting the abort flag, the update process is ended before it really begins.
        /// This can be used to prevent updating while other important work is going on.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="updater">The updater.</param>
        /// <param name="cancel">If set to <code>true</code> stop the update process.</param>
        public delegate void BeforeUpdatingHandler(
            UpdaterWindow sender,
            Updater updater,
            ref bool cancel);
        #endregion

        #region Events

        /// <summary>
        /// This event is called before starting the update process.
        /// By setting the abort flag, the update process is ended before it really begins.
        /// This can be used to prevent updating while other important work is going on.
        /// </summary>
        public event BeforeUpdatingHandler BeforeUpdating;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the updater class that does the actual updating
        /// </summary>
        public Updater Updater
        {
            get { return _updater; }
            set { _updater = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdaterWindow"/> class.
        /// </summary>
        public UpdaterWindow()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdaterWindow"/> class.
        /// </summary>
        /// <param name="updater">The updater that does the actual updating.</param>
        public UpdaterWindow(
            Updater updater)
        {
            InitializeComponent();
            // Mono shrinks a grow-and-shrink form to the docked sections' shrunken widths; there it may only grow.
            if (Type.GetType("Mono.Runtime") != null)
                AutoSizeMode = AutoSizeMode.GrowOnly;

            // Check if  the current state of the designer and stop if we are at design time.
            if (DesignTime.InDesignTime)
                return;

            // Check if the updater was specified
            _updater = updater;
            // The parameterless constructor passes null and exists for the designer. The early
            // return at design time keeps it from failing this check.
            if (_updater == null)
                throw new ProgrammingException("Updater not set.");
        }

        #endregion

        #region Window Methods

        /// <summary>
        /// Processes a click on the cancel button or the upper right corner close button by
        /// closing the window.
        /// </summary>
        private void _Cancel()
        {
            // Set before closing so callbacks from the background workers or the updater that
            // arrive later return without touching the user interface.
            _aborted = true;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Processes abort by a user closing the window.
        /// </summary>
        /// <param name="e">The event argument</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Every way of closing sets the flag, including the title bar close button, so pending
            // callbacks stop here as well.
            _aborted = true;
            base.OnClosing(e);
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// Changes the window between various states
        /// </summary>
        /// <param name="state">The state</param>
        private void _SetState(
            State state)
        {
            // Every section is hidden first so exactly one is visible. The sections are docked to
            // the top and the form grows and shrinks to fit, so the window takes the size of the
            // visible section.
            uxSectionSearching.Visible = false;
            uxSectionNoUpdates.Visible = false;
            uxSectionUpdatesAvailable.Visible = false;
            uxSectionDownload.Visible = false;
            uxSectionInstall.Visible = false;
            uxSectionError.Visible = false;
            switch (state)
            {
                // The _SearchingState
                case State.Searching:
                    uxSectionSearching.Visible = true;
                    break;

                // The _NoUpdatesState
                case State.NoUpdates:
                    uxSectionNoUpdates.Visible = true;
                    break;

                // The _UpdatesAvailableState
                case State.UpdatesAvailable:
                    // A missing result is shown as an error rather than thrown. _SetErrorState
                    // re-enters _SetState with State.Error, so the available section stays hidden
                    // after the break.
                    if (_updater == null || _updater.UpdateInfoResult == null)
                    {
                        _updateException = new UpdateException(
                            UpdateExceptionReason.UpdateAlgorithm,
                            "No update results");
                        _SetErrorState();
                        break;
                    }

                    // Set the views
                    uxSectionUpdatesAvailableCurrent.Text = _updater.ProductVersionString;
                    string _level = "";
                    // Only the first description decides the suffix on the new version label; a
                    // level below 200 counts as beta there.
                    if (_updater.UpdateInfoResult.UpdateDescriptions != null &&
                        _updater.UpdateInfoResult.UpdateDescriptions.Length > 0 &&
                        _updater.UpdateInfoResult.UpdateDescriptions[0].Level < 200)
                    {
                        _level = " (Beta)";
                    }
                    uxSectionUpdatesAvailableNew.Text = _updater.UpdateInfoResult.LatestProductVersion + _level;
                    if (_updater.UpdateInfoResult.UpdateDescriptions != null)
                    {
                        // Create the list of indices at which to apply extra formatting
                        List<Point> _boldIndices = new List<Point>();
                        foreach (UpdateDescription upd in _updater.UpdateInfoResult.UpdateDescriptions)
                        {
                            StringBuilder _desc = new StringBuilder();

                            // The title's start is the box's text length before this entry is
                            // appended. Each entry goes at the end, so this offset stays valid
                            // after later appends.
                            int _boldIndex = uxSectionUpdatesAvailableDetails.Text.Length;
                            _desc.Append((string)new LocString(
                                "Description.VersionTitle", 
                                upd.Version,
                                (upd.Level == 200 ? "(Stable)" : "(Beta)")
                                ));
                            // X is the start and Y the length of the title alone, because _desc
                            // holds only the title at this point. Example: 120 characters already
                            // in the box and an 18-character title give Point(120, 18), which
                            // selects characters 120 to 137.
                            _boldIndices.Add(new Point(_boldIndex, _desc.Length));

                            _desc.Append("\n");
                            
                            // Split the text
                            string[] _lines = upd.Description.Split(new string[] { "<br>" }, StringSplitOptions.None);
                            List<string> _descLines = new List<string>(_lines.Length);
                            foreach (string _line in _lines)
                                _descLines.Add(_line.Trim());
                            
                            // Add the lines
                            foreach (string _line in _descLines)
                            {
                                _desc.Append(_line);
                                _desc.Append("\n");
                            }
                            // A blank line separates one version's notes from the next.
                            _desc.Append("\n");

                            // Add the text to the rich text box
                            uxSectionUpdatesAvailableDetails.Text += _desc.ToString();
                        }

                        // Format the bold indices
                        Font _bold = new Font(uxSectionUpdatesAvailableDetails.Font, FontStyle.Bold);
                        // Formatting is applied only after all text is in place, because each Text
                        // += above reassigns the whole content of the rich text box and would drop
                        // selection formatting set earlier.
                        foreach (Point _boldIdx in _boldIndices)
                        {
                            uxSectionUpdatesAvailableDetails.SelectionStart = _boldIdx.X;
                            // Y is a length, not an end index, so it goes to SelectionLength as
                            // is.
                            uxSectionUpdatesAvailableDetails.SelectionLength = _boldIdx.Y;
                            uxSectionUpdatesAvailableDetails.SelectionFont = _bold;
                            uxSectionUpdatesAvailableDetails.SelectionColor = Color.DarkBlue;
                        }
                        // Collapses the selection to the start so no title is left highlighted and
                        // the box opens at the top.
                        uxSectionUpdatesAvailableDetails.SelectionStart = 0;
                        uxSectionUpdatesAvailableDetails.SelectionLength = 0;
                        // Mono's RichTextBox keeps drawing with the font object itself, so there it is left to the garbage collector.
                        if (Type.GetType("Mono.Runtime") == null)
                            _bold.Dispose();
                    }

                    // Show the dialog
                    uxSectionUpdatesAvailable.Visible = true;
                    break;

                // The _DownloadState
                case State.Download:
                    uxSectionDownload.Visible = true;
                    break;
                
                // The _InstallState
                case State.Install:
                    uxSectionInstall.Visible = true;
                    break;

                // The _ErrorState
                case State.Error:
                    uxSectionError.Visible = true;
                    break;
                
                // The default
                default:
                    // Reached only with a value cast into State that none of the cases name.
                    throw new ProgrammingException("unknown state");
            }
        }

        /// <summary>
        /// Check for error state and sets the user interface to the state
        /// </summary>
        /// <returns>True, if an error occured</returns>
        private Boolean _SetErrorState()
        {
            // _updateException is never cleared here. Once set, every later completion or progress
            // callback shows the error again and stops.
            if (_updateException == null)
                return false;
            // The description is set before the switch so the text is already in place when the
            // error section appears.
            uxSectionErrorDescription.Text = _updateException.LocalizedReason;
            _SetState(State.Error);
            Log.Error(
                "Update Error: {0}: {1}",
                _updateException.Message,
                _updateException.LocalizedReason);
            
            return true;
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// Search for updates after a short timeout
        /// </summary>
        private void uxStartTimer_Tick(
            object sender, 
            EventArgs e)
        {
            // Disable
            uxStartTimer.Enabled = false;

            // Check for update
            Log.Debug("Searching for update...");
            // The timer is disabled first, so the tick fires only once and the worker is started
            // once.
            uxBWSearch.RunWorkerAsync();
        }

        /// <summary>
        /// Search for updates on a background thread
        /// </summary>
        private void uxBWSearch_DoWork(
            object sender,
            DoWorkEventArgs e)
        {
            // Set the default result
            e.Result = false;

            // Get the update
            try
            {
                // Runs on a worker thread. Only UpdateException is caught, and it is kept for the
                // completion handler on the UI thread, which shows it.
                e.Result = _updater.CheckForUpdates();
            }
            catch (UpdateException _exception)
            {
                // Set the exception and throw it to the UI thread later
                _updateException = _exception;
            }
        }

        /// <summary>
        /// Search for updates is completed
        /// </summary>
        private void uxBWSearch_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            // Handle error state
            if (e.Error != null && _updateException == null)
                _updateException = new UpdateException(UpdateExceptionReason.UpdateAlgorithm, e.Error.Message);
            if (_SetErrorState() || _aborted)
                return;
            
            // Handle the result
            Boolean _hasUpdate = (Boolean)e.Result;
            // e.Result stays false when CheckForUpdates threw an UpdateException, but that case
            // has already returned above.
            if (_hasUpdate)
            {
                _SetState(State.UpdatesAvailable);
                Log.Debug("New update found.");
            }
            else
            {
                _SetState(State.NoUpdates);
                Log.Debug("No new update found.");
            }
        }
        
        /// <summary>
        /// Search for updates : Cancel
        /// </summary>
        private void uxSectionSearchingCancel_Click(
            object sender,
            EventArgs e)
        {
            _Cancel();
        }

        /// <summary>
        /// No updates available to search for : Close
        /// </summary>
        private void uxSectionNoUpdatesClose_Click(
            object sender,
            EventArgs e)
        {
            _Cancel();
        }

        /// <summary>
        /// Update available to download : Cancel
        /// </summary>
        private void uxSectionUpdatesAvailableCancel_Click(
            object sender,
            EventArgs e)
        {
            _Cancel();
        }

        /// <summary>
        /// Update available to download : Download
        /// </summary>
        private void uxSectionUpdatesAvailableDownload_Click(
            object sender,
            EventArgs e)
        {
            // Check if we are allowed to update
            Boolean _cancel = false;
            // The host may set _cancel to true in BeforeUpdating to refuse the download. The
            // window then closes with Cancel.
            OnBeforeUpdating(_updater, ref _cancel);
            if (_cancel)
            {
                _Cancel();
                return;
            }

            // Set view
            uxSectionDownloadProgressText.Text = "";
            _SetState(State.Download);
            Log.Debug("Downloading update...");

            // Subscribe to events and tell updater to start the update process
            _updater.DownloadProgressChanged += new Updater.DownloadProgressChangedHandler(_updater_DownloadProgressChanged);
            // Both handlers are attached before the download starts, so no early progress or
            // completion event is missed.
            _updater.DownloadCompleted += new Updater.DownloadCompletedHandler(_updater_DownloadCompleted);
            try
            {
                _updater.DownloadUpdateAsync();
            }
            catch (UpdateException _exception)
            {
                // Show error
                _updateException = _exception;
                // Covers only exceptions thrown while starting the download.
                _SetErrorState();
            }
        }

        /// <summary>
        /// Download progress was updated
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="downloadProgress">The progress report</param>
        private void _updater_DownloadProgressChanged(
            Updater sender,
            DownloadProgressChangedEventArgs downloadProgress)
        {
            // Handle error state
            if (_SetErrorState() || _aborted)
                return;
            
            // Update sizes
            uxSectionDownloadProgressText.Text = string.Format(
                "{0} / {1}",
                TextHelper.FileSizeToString(downloadProgress.BytesReceived),
                TextHelper.FileSizeToString(downloadProgress.TotalBytesToReceive)
                );

            // Update progress
            uxSectionDownloadProgress.Value = downloadProgress.ProgressPercentage;
        }

        /// <summary>
        /// Download to local client is completed
        /// </summary>
        /// <param name="sender">The sender</param>
        private void _updater_DownloadCompleted(
            Updater sender)
        {
            // Handle error state
            if (_SetErrorState() || _aborted)
                return;

            // Update the user interface
            uxSectionDownloadProgress.Value = 100;
            _SetState(State.Install);

            // Start the installing on a background thread
            // Argument is used to pass the current thread to the install method.
            uxBWInstall.RunWorkerAsync(Thread.CurrentThread);
            Log.Debug("Download complete...");
        }

        /// <summary>
        /// Download progress: Cancel
        /// </summary>
        private void uxSectionDownloadCancel_Click(
            object sender, 
            EventArgs e)
        {
            Log.Debug("Download aborted");
            // The updater is told to abort before the window closes and sets _aborted.
            _updater.AbortUpdate();
            _Cancel();
        }

        #endregion

        #region Install Methods

        /// <summary>
        /// Install progress : Cancel
        /// </summary>
        private void uxSectionInstallCancel_Click(
            object sender,
            EventArgs e)
        {
            Log.Debug("Install aborted");
            // The updater is told to abort before the window closes.
            _updater.AbortUpdate();
            _Cancel();
        }
        
        /// <summary>
        /// Start preparing the downloaded update. This event will run on a background thread
        /// </summary>
        /// <param name="e">The arguments to working method</param>
        private void uxBWInstall_DoWork(
            object sender, 
            DoWorkEventArgs e)
        {
            // Prepare and set error if any
            Log.Debug("Preparing update...");
            Thread.Sleep(500);
            try
            {
                // The argument is the thread passed by _updater_DownloadCompleted. The "as" cast
                // gives null if the argument is not a Thread. An UpdateException is kept for the
                // UI thread, as in the search.
                _updater.InstallUpdate(e.Argument as Thread);
            }
            catch (UpdateException _exception)
            {
                _updateException = _exception;
            }
        }

        /// <summary>
        /// The installing work has completed
        /// </summary>
        private void uxBWInstall_RunWorkerCompleted(
            object sender, 
            RunWorkerCompletedEventArgs e)
        {
            // Handle error state
            if (e.Error != null && _updateException == null)
                _updateException = new UpdateException(UpdateExceptionReason.UpdateAlgorithm, e.Error.Message);
            if (_SetErrorState() || _aborted)
                return;
            
            Log.Debug("Ready to update!");
            // Set before closing so no late callback acts on the closing window. DialogResult OK
            // tells the caller the update is prepared. Every other way out leaves Cancel.
            _aborted = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Error Methods

        /// <summary>
        /// Error : Close
        /// </summary>
        private void uxSectionErrorClose_Click(
            object sender,
            EventArgs e)
        {
            _Cancel();
        }

        #endregion

        #region Event callers

        /// <summary>
        /// Calls the event handler before an update process is being started.
        /// </summary>
        /// <param name="updater">The updater.</param>
        /// <param name="cancel">If set to <code>true</code>, cancel the update process.</param>
        protected void OnBeforeUpdating(Updater updater, ref Boolean cancel)
        {
            // The event is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a null call.
            BeforeUpdatingHandler _beforeUpdating = BeforeUpdating;
            if (_beforeUpdating != null)
                _beforeUpdating(this, updater, ref cancel);
        }

        #endregion
    }
}
