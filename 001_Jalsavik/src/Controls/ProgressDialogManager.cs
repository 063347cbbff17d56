using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Jalsavik.Advanced.Properties;
using Jalsavik.Controls.DebugWindows;

namespace Jalsavik.Controls
{
    /// <summary>
    /// This class implements a progress dialog with progress bars.
    /// Responsible for accumulating all active tasks and displaying a single progreess dialog with all the information.
    /// Thread-safe - you can call StartTask() from any thread at any moment in the application. Thread-safety is assured with internal locks.
    /// One of the consequences, is that you cannot bombard the progress system with calls - if a progress is changed too fast, we will wait until it is processed by dialog thread before returning back from the call.
    /// </summary>
    public class ProgressDialogManager
    {
        /// <summary>
        /// Passed as the step count to put a task in unknown mode. Such a task keeps step 0, so the
        /// status bar shows 0% and the dialog treats its remaining time as unbounded.
        /// </summary>
        public const int UnknownStepCount = -1;
        public delegate void TaskNotifyHandler(ProgressTask task);


        private int _timeBeforeToShowProgressDialog_ms = 1750; // Don't show the progress dialog until this time elapsed (milliseconds)
        /// <summary>
        /// Despite the suffix, this is compared in seconds: 2000 / 1000 is integer division, giving
        /// 2, which is checked against PredictRemainingSeconds.
        /// </summary>
        private int _minRemainingSecondsToShowProgressDialog_ms = 2000; // Don't show the progress dialog until there's at least this many seconds remaining (estimated)
        /// <summary>
        /// Upper bound of each wait in the worker loop; a call to NotifyChangeInternal ends the
        /// wait sooner.
        /// </summary>
        private int _threadDelaytTime_ms = 5; // Sleep this time between repaints

        private Thread _thread; // This is the internal processing thread.
        /// <summary>
        /// Also serves as the lock object. Callers add tasks here, and only the worker thread moves
        /// entries into _taskList.
        /// </summary>
        private List<ProgressTask> _newTaskList; // MUST LOCK ANY INTERNAL VARIABLE BEFORE USING IT. _lock
        private AutoResetEvent _event;

        /// <summary>
        /// Written by any caller of Suspend or Resume, and read by the worker thread on each pass.
        /// </summary>
        private volatile bool _suspended;

        // Internal variables related to StatusBar.
        private StatusBar _assignedStatusBar; // This is the assigned status bar. If not null, we will update the status bar with progress information.
        private StatusBar.Position _assignedStatusBarInsertionPosition; // Where to insert our progress controls.
        /// <summary>
        /// Holds one group per task, created on the task's first activity and dropped when the task
        /// reports inactive.
        /// </summary>
        private Dictionary<ProgressTask, StatusBarGroup> _statusBarGroupsDict;

        private TaskNotifyHandler _taskActivity;



        /// <summary>
        /// Ctor.
        /// </summary>
        public ProgressDialogManager()
        {
            _suspended = false; // Assume not suspended initially
            _newTaskList = new List<ProgressTask>();
            _event = new AutoResetEvent(false);
            _assignedStatusBar = null;

            _assignedStatusBarInsertionPosition = StatusBar.Position.Beginning;

            _statusBarGroupsDict = new Dictionary<ProgressTask, StatusBarGroup>();
        }

        /// <summary>
        /// Start a new task.
        /// If the working progress dialog is not started yet - it will be activated in a few moments.
        /// It's not defined yet where the progress dialog will be shown, but most likely it will be anchored to the active form.
        /// </summary>
        /// <param name="taskDescription"></param>
        /// <returns></returns>
        public ProgressTask StartTask(
            string taskDescription)
        {
            return StartTask(taskDescription, ProgressDialogManager.UnknownStepCount);
        }

        /// <summary>
        /// Start a new task.
        /// If the working progress dialog is not started yet - it will be activated in a few moments.
        /// It's not defined yet where the progress dialog will be shown, but most likely it will be anchored to the active form.
        /// </summary>
        /// <param name="taskDescription"></param>
        /// <param name="estimatedTotalSteps"></param>
        /// <returns></returns>
        public ProgressTask StartTask(
            string taskDescription,
            int estimatedTotalSteps)
        {
            // The constructor already notifies, so TaskActivity and the status bar see the task
            // before the worker thread does.
            ProgressTask Task = new ProgressTask(this, taskDescription, estimatedTotalSteps);
            Cursor.Current = Cursors.WaitCursor;

            lock (_newTaskList)
            {
                _newTaskList.Add(Task);

                // The worker thread ends, and clears _thread, under this lock once its list is
                // empty, so a task started after that needs a new thread.
                if (_thread == null)
                {
                    _thread = new Thread(_ThreadProc);
                    // Background, so an unfinished worker does not keep the process alive on exit.
                    _thread.IsBackground = true;
                    _thread.Priority = ThreadPriority.AboveNormal;
                    _thread.Start();
                }
            }

            // Starting a task always clears an earlier Suspend.
            Resume();

            return Task;
        }

        /// <summary>
        /// If the progress dialog is displayed, it will be hidden.
        /// There's no guarante that won't be displayed for a bit after calling Suspend().
        /// </summary>
        public void Suspend()
        {
            _suspended = true;
            // Passing null wakes the worker thread without raising TaskActivity; visibility
            // changes on its next pass.
            NotifyChangeInternal(null);
        }

        /// <summary>
        /// If the progress dialog is hidden, it will be restored.
        /// There's no guarante that won't be displayed for a bit after calling Resume().
        /// </summary>
        public void Resume()
        {
            _suspended = false;
            NotifyChangeInternal(null);
        }






        // This is an "event" that notifies the progress dialog that it should re-calucalte referesh soon.
        internal void NotifyChangeInternal(ProgressTask task)
        {
            // Ends the worker thread's current wait, so it handles the change now instead of after
            // the delay.
            _event.Set();

            if (task != null)
                OnTaskActivity(task);

            List<Form> openForms = new List<Form>();
            foreach (Form form in Application.OpenForms)
                openForms.Add(form);
        }



        /// <summary>
        /// The statusbar where to display the progress within. Set to null to disable this feature (default behavior).
        /// </summary>
        /// 
        public StatusBar AssignedStatusBar
        {
            get { return _assignedStatusBar; }
            set { _assignedStatusBar = value; }
        }

        /// <summary>
        /// Where to insert our progress controls.
        /// </summary>
        public StatusBar.Position AssignedStatusBarInsertionPosition
        {
            get { return _assignedStatusBarInsertionPosition; }
            set { _assignedStatusBarInsertionPosition = value; }
        }

        private string _GetShortTaskDescription(ProgressTask task)
        {
            string taskText = task.Description;
            return taskText;
        }

        private void _StatusBarTaskActivity(ProgressTask task)
        {
            StatusBarGroup StatBarGrp;

            // The status bar and its groups are changed only on the status bar's own thread.
            if (_assignedStatusBar.InvokeRequired)
            {
                _assignedStatusBar.BeginInvoke(new TaskNotifyHandler(_StatusBarTaskActivity), new Object[] { task });
                return;
            }

            if (!_statusBarGroupsDict.ContainsKey(task))
            {
                StatBarGrp = new StatusBarGroup();
                StatBarGrp.AddImageText(
                    "Icon",
                    Jalsavik.Advanced.Properties.Resources.Sandglass16,
                    ""); // Buffers
                StatBarGrp.AddProgress("Progress", 0, 100, 0, 150);
                StatBarGrp.AddText(
                    "Text",
                    ""); // Buffers
                StatBarGrp.AddSeparator("Sep1");

                _statusBarGroupsDict.Add(task, StatBarGrp);
                _assignedStatusBar.Add(StatBarGrp, _assignedStatusBarInsertionPosition);
                _assignedStatusBar.Refresh();
            }

            StatusBarGroup group = _statusBarGroupsDict[task] as StatusBarGroup;

            if (task.IsActive)
            {
                if (task.IsUnknownStepCount)
                    group.SetProgress("Progress", 0);
                else
                    group.SetProgress("Progress", task.CurrentStep * 100 / task.EstimatedTotalSteps);
                group.SetText("Text", _GetShortTaskDescription(task));
                _RefreshStatusBar();
            }
            else
            {
                //if we are deactivated
                _RemoveStatusBar(group);
                _RefreshStatusBar();

                _statusBarGroupsDict.Remove(task);
            }


        }

        private delegate void _RemoveStatusBarHandler(StatusBarGroup group);

        private void _RefreshStatusBarInvoked()
        {
            _assignedStatusBar.Refresh();
        }

        /// <summary>
        /// BeginInvoke returns at once; the refresh runs later on the thread that owns the status
        /// bar.
        /// </summary>
        private void _RefreshStatusBar()
        {
            if(_assignedStatusBar.InvokeRequired)
            {
                _assignedStatusBar.BeginInvoke(new VoidHandler(_RefreshStatusBarInvoked));
            }
            else
            {
                _RefreshStatusBarInvoked();
            }
        }

        private void _RemoveStatusBarInvoked(StatusBarGroup group)
        {
            _assignedStatusBar.Remove(group);
        }

        private void _RemoveStatusBar(StatusBarGroup group)
        {
            if (_assignedStatusBar.InvokeRequired)
            {
                _assignedStatusBar.BeginInvoke(new _RemoveStatusBarHandler(_RemoveStatusBarInvoked), new Object[] { group });
            }
            else
            {
                _RemoveStatusBarInvoked(group);
            }
        }

        

        /// <summary>
        /// An event that is triggered whenever a new task is started or an existing task in progress state changes.
        /// </summary>
        public event TaskNotifyHandler TaskActivity
        {
            // Synchronized locks on this instance, so concurrent subscribers do not lose each
            // other's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _taskActivity += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _taskActivity -= value; }
        }

        /// <summary>
        /// An event that is triggered whenever a new task is started or an existing task in progress state changes.
        /// </summary>
        /// <param name="task"></param>
        protected void OnTaskActivity(ProgressTask task)
        {
            // Runs on whatever thread reported the change, so TaskActivity handlers cannot assume
            // the UI thread.
            if (_assignedStatusBar != null)
                _StatusBarTaskActivity(task);

            if (_taskActivity != null)
                _taskActivity(task);
        }








        /// <summary>
        /// These three fields are touched only by the worker thread.
        /// </summary>
        private ProgressDialog _progressDialog;
        private List<ProgressTask> _taskList; // Represents all the tasks that are curretly being executed (my have being cancled already, but the dialog wasn't updated yet)
        private DateTime? _userCancelTime = null;



        /// <summary>
        /// Worker loop: one pass per wake-up or 5 ms timeout, until no tracked task is active. The
        /// progress dialog is created and shown on this thread, and the DoEvents calls pump its
        /// messages.
        /// </summary>
        private void _ThreadProc()
        {
            Log.Debug("ProgressDialogManager::_ThreadProc(): Starting thread.");

            _progressDialog = null;
            _taskList = new List<ProgressTask>();
            _userCancelTime = null;

            while (true)
            {
                // (1) Check if some of our tasks are already finished.
                foreach (ProgressTask task in _taskList)
                {
                    // Rebuilding replaces _taskList instead of removing items during enumeration.
                    // One rebuild drops every inactive task, so the scan stops here.
                    if (task.IsActive == false)
                    {
                        // A task has finished. let's remove it from the list.
                        Log.Debug("ProgressDialogManager::_ThreadProc(): Found a task to delete.");

                        // Recreate a new list, with only active elements.
                        List<ProgressTask> newTaskList = new List<ProgressTask>();
                        foreach (ProgressTask tempTask in _taskList)
                        {
                            if (tempTask.IsActive)
                                newTaskList.Add(tempTask);
                        }

                        _taskList = newTaskList;
                        break;
                    }
                }

                // (2) Check if there are any new tasks to add.
                lock (_newTaskList)
                {
                    // A task that finished before being picked up is still added here, then
                    // removed on the next pass.
                    foreach (ProgressTask task in _newTaskList)
                    {
                        Log.Debug("ProgressDialogManager::_ThreadProc(): Found a new task to add.");
                        _taskList.Add(task);

                        // Tasks that arrive after the dialog exists get an element here; earlier
                        // ones are added when the dialog is created.
                        if (_progressDialog != null) // If progress dialog already exists - add the task to it.
                            _progressDialog.AddProgressDialogElement(task);
                    }
                    _newTaskList.Clear();

                    // No active tasks left - quit the thread. This ends under the lock, so a task
                    // added meanwhile waits here and then starts a new thread.
                    if (_taskList.Count == 0)
                    {
                        Log.Debug("ProgressDialogManager::_ThreadProc(): No more active tasks, quitting thread.");
                        if (_progressDialog != null)
                        {
                            // Closed on this thread because the dialog was created here.
                            _progressDialog.Close();
                            _progressDialog = null;
                        }
                        _taskList = null; // Not needed, this object will be removed soon. But, hey - is cleaner this way.
                        Cursor.Current = Cursors.Arrow;
                        _thread = null;
                        return;
                    }
                }

                // (3) Check if it's time to show the progress dialog.
                // If we have active tasks, check if enough time elapsed, and if enough estimated time left
                if (_progressDialog == null)
                {
                    foreach (ProgressTask task in _taskList)
                    {
                        // Both conditions must hold for a single task. A task with no step
                        // reported predicts int.MaxValue, so it qualifies after 1750 ms. A task at
                        // step 3 of 10 after 6 s predicts 14 s and also qualifies.
                        if (task.TaskAliveTime_ms >= _timeBeforeToShowProgressDialog_ms && task.PredictRemainingSeconds() >= _minRemainingSecondsToShowProgressDialog_ms /1000)
                        {
                            // Time to show progress dialog
                            Log.Debug("ProgressDialogManager::_ThreadProc(): Creating new ProgressDialog.");
                            _progressDialog = new ProgressDialog();
                            foreach (ProgressTask tempTask in _taskList)
                                _progressDialog.AddProgressDialogElement(tempTask);
                            // Positioned before Show, so the dialog first appears in place.
                            _SetProgressDialogLocation(_progressDialog);

                            _progressDialog.Show();

                            break;
                        }
                    }
                }

                // (3) Update all progress information, to the progress dialog (only if we are showing a progress bar)
                if (_progressDialog != null)
                {
                    // Pulls the dialog in front whenever another window of the application is
                    // active, unless suspended.
                    if (!_suspended && Form.ActiveForm != null && Form.ActiveForm != _progressDialog) // Do not allow the main window to become the active window...
                    {
                        _progressDialog.Activate();
                        _progressDialog.BringToFront();
                    }

                    _progressDialog.UpdateAllElements();
                    // Visibility follows the suspended flag only once the window exists.
                    if (_progressDialog.Created)
                        _progressDialog.Visible = !_suspended; // Update visibility - hide or restore based on "suspended" state
                }


                // (4) Check for user request to cancel (press ESC)
                if (_userCancelTime == null)
                {
                    foreach (ProgressTask task in _taskList)
                    {
                        if (task.UserWantsToCancel) // Found at least one task that the user wants to cancel - record the time this request was recorded.
                        {
                            // This time is kept until the worker thread ends. After five seconds,
                            // every later pass finishes all listed tasks, including ones added
                            // since.
                            _userCancelTime = DateTime.Now;
                            break;
                        }
                    }
                }
                else if (DateTime.Now > _userCancelTime.Value.AddSeconds(5)) // Five seconds passsed from the time of user request, and we have tasks that are still active?? Get rude!
                {
                    // Every task still listed is finished, not only those flagged for cancel; step
                    // (1) removes them on the next pass.
                    foreach (ProgressTask task in _taskList)
                    {
                        Log.Warning("Removing not responding task: \"{0}\"", task.Description);
                        task.Finished();
                    }
                }

                // (5) Wait for next event. Either timeout (wait until it's time for refreshing) or we were notified that there's something new to process.
                Application.DoEvents();
                // The AutoResetEvent resets itself, so several Set calls between waits collapse
                // into one wake-up.
                _event.WaitOne(_threadDelaytTime_ms, false);
                Application.DoEvents();

                // This loop will be running, one way or another, until we don't have any active tasks.
            }
        }


        private void _SetProgressDialogLocation(Form progressDialog)
        {
            Form activeWindow = null;

            // activeWindow is always null here, so the anchor is the first open form that is not a
            // debug window.
            if (activeWindow == null) // Window with input focus
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!(form is LogDebugWindow) && !(form is CommandDebugWindow))
                    {
                        activeWindow = form;
                        break;
                    }
                }
            }


            if (activeWindow == null)
            {
                progressDialog.StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                // Put the progress dialog in the center of the "anchor" window.
                progressDialog.StartPosition = FormStartPosition.Manual;
                // Centres the dialog over that form: a form at Left 100 and Width 800 with a
                // 300-wide dialog gives X = 100 + 250 = 350.
                progressDialog.Location = new Point(
                    activeWindow.Left + (activeWindow.Width - progressDialog.Width) / 2,
                    activeWindow.Top + (activeWindow.Height - progressDialog.Height) / 2);
            }
        }
    }
}
