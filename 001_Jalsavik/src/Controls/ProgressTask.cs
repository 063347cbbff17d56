using System;

namespace Jalsavik.Controls
{
    /// <summary>
    /// This class is used to represent a single task to the progress dialog.
    /// On construction a new progress dialog entry will be added and displayed. Calling dispose will automatically finish the progress.
    /// </summary>
    public class ProgressTask
    {
        // Represents a lifetime of a single progress task

        private ProgressDialogManager _progressDialogManager;
        private volatile bool _taskActive;
        /// <summary>
        /// Environment.TickCount counts milliseconds and wraps. Subtracting stamps in unchecked
        /// arithmetic still gives the right interval for spans under about 24.9 days.
        /// </summary>
        private int         _creationTimeStamp; // The time this task was created
        /// <summary>
        /// Reset when step 0 or 1 is reported, so time before the first step does not inflate the
        /// prediction.
        /// </summary>
        private int         _startTimeStamp; // The time we started counting the progress
        private volatile string      _description;
        private volatile int         _estimatedTotalSteps;
        private volatile int         _currentStep;
        private volatile bool        _userWantsToCancel;
        private volatile bool _isUnknownStepCount;


        /// <summary>
        /// Is this task still in effect? As long as we are in progress state, this is true. If the underlying work is done, this is false.
        /// </summary>
        public bool IsActive { get { lock(_lock) return _taskActive; } }
        internal int TaskAliveTime_ms { get { lock (_lock)  return Environment.TickCount - _creationTimeStamp; } }
        internal int ElapsedTime_ms { get { lock (_lock) return Environment.TickCount - _startTimeStamp; } }
        /// <summary>
        /// The task description, to be included with the progress.
        /// </summary>
        public string Description
        {
            get
            {
                lock (_lock)
                    return _description;
            }
            set
            {
                lock (_lock)
                {
                    _description = value;
                    // Unlike the other mutators, this notifies while holding the task lock, so
                    // TaskActivity handlers run inside it.
                    _NotifyParent();
                }
            }
        }
        /// <summary>
        /// The number of steps that we planned for this task. This is a recommendation to the progress dialog, so it can estimate the progress and remaining amount of time.
        /// </summary>
        public int EstimatedTotalSteps { get { lock(_lock) return _estimatedTotalSteps; } }
        /// <summary>
        /// The current step. This can be used to recalculate EstimatedTotalSteps when needed (i.e. some files add sub-files).
        /// </summary>
        public int CurrentStep { get { lock(_lock) return _currentStep; } }
        /// <summary>
        /// Did the user request to cancel this operation (pressing ESC over the progress dialog).
        /// The process of dealing with this request is very simple - the underlying task should poll this variable to see if it needs to stop.
        /// After the task stops, it should call Finished(), which will cause the progress dialog to hide itself.
        /// </summary>
        public bool UserWantsToCancel
        {
            get
            {
                lock (_lock)
                    return _userWantsToCancel;
            }
            // Nothing is notified here; the worker thread polls this flag on every pass.
            set
            {
                lock (_lock)
                    _userWantsToCancel = value;
            }
        }

        /// <summary>
        /// Query whether this progress task is in the unknown step count state - usefull when searching for files.
        /// </summary>
        public bool IsUnknownStepCount { get { lock (_lock) return _isUnknownStepCount; } }


        // Needed to sync between UI and progress threads
        private object _lock = new object();



        internal ProgressTask(ProgressDialogManager progressDialogManager, string taskDescription, int estimatedTotalSteps)
        {
            _progressDialogManager = progressDialogManager;
            _description = taskDescription;
            _currentStep = 0;
            _taskActive = true;
            _isUnknownStepCount = false;

            _creationTimeStamp = Environment.TickCount;
            _startTimeStamp = Environment.TickCount;
            // The field initializer for _lock has already run, so the lock is available here. This
            // call also notifies, so construction raises two notifications.
            this.AdjustNumberOfSteps(estimatedTotalSteps);

            _NotifyParent();
        }



        /// <summary>
        /// Use this function to update the completion progress. The assumption is that we completeted a single step.
        /// </summary>
        public void ReportProgress()
        {
            int stepCount;

            lock (_lock)
                stepCount = _currentStep + 1;

            this.ReportProgress(stepCount);
        }

        /// <summary>
        /// Report the actual number of steps that were performed. This is useful when there are dynamic processes performing the task, and the number of steps is unknown.
        /// </summary>
        /// <param name="currentStep"></param>
        public void ReportProgress(int currentStep)
        {
            lock (_lock)
            {
                if (currentStep == 0 || currentStep == 1)
                {
                    // Restarts the elapsed-time clock, so the prediction measures only from the
                    // first step on.
                    _startTimeStamp = Environment.TickCount;
                }

                // In unknown mode the step stays 0 and nothing is notified, which keeps
                // PredictRemainingSeconds at int.MaxValue.
                if (_isUnknownStepCount)
                    return;

                _currentStep = currentStep;
                // Negative steps count as 0. A step past the estimate raises the estimate, e.g.
                // step 12 of 10 becomes 12 of 12.
                if (_currentStep < 0)
                    _currentStep = 0;
                if (_currentStep > _estimatedTotalSteps)
                    _estimatedTotalSteps = _currentStep;
            }

            _NotifyParent();
        }

        /// <summary>
        /// Adjust the expected number of steps for this task. Unlike ReportProgress which sets the current step indicator, this function changes only the expected stepsNumber.
        /// </summary>
        public void AdjustNumberOfSteps(int estimatedTotalSteps)
        {
            lock (_lock)
            {
                if (estimatedTotalSteps == ProgressDialogManager.UnknownStepCount)
                {
                    _isUnknownStepCount = true;
                    // A total of 2 keeps the percentage divisor nonzero.
                    _estimatedTotalSteps = 2;
                }
                else
                {
                    _isUnknownStepCount = false;
                    _estimatedTotalSteps = estimatedTotalSteps;

                    if (_estimatedTotalSteps < 1)
                        _estimatedTotalSteps = 1;
                    if (_estimatedTotalSteps < _currentStep)
                        _currentStep = _estimatedTotalSteps;
                }
            }

            _NotifyParent();
        }

        /// <summary>
        /// Adjust the expected number of steps for this task by a relative amount (addition or subtraction). This is a convinient method to use when the total file count is not known.
        /// </summary>
        public void AdjustNumberOfStepsAdd(int stepsToAdd)
        {
            lock(_lock)
            {
                // Does not clear unknown mode. The sum is clamped to at least 1 and the step is
                // lowered to fit, e.g. step 8 of 10 plus -5 gives 5 of 5.
                _estimatedTotalSteps += stepsToAdd;

                if (_estimatedTotalSteps < 1)
                    _estimatedTotalSteps = 1;
                if (_estimatedTotalSteps < _currentStep)
                    _currentStep = _estimatedTotalSteps;
            }

            _NotifyParent();
        }


        /// <summary>
        /// Predicts the number of remaining seconds.
        /// </summary>
        /// <returns></returns>
        internal int PredictRemainingSeconds()
        {
            // Reads the volatile fields without the lock. With no step yet there is no rate to
            // extrapolate, so the task counts as unbounded.
            if (_currentStep == 0)
                return int.MaxValue;
            else
            {
                // Example: 6000 ms over 3 steps is 2 s per step, and 7 steps left gives 14 s.
                // Ceiling rounds any fraction up.
                double predict = ElapsedTime_ms / 1000.0 / _currentStep; // How much seconds it took for a single step?
                predict = predict * (_estimatedTotalSteps - _currentStep); // How much seconds our job is going to take in total?
                return (int)Math.Ceiling(predict);
            }
        }

        /// <summary>
        /// This function marks the task as over. Should be called before the task object gets deallocated...
        /// </summary>
        public void Finished()
        {
            // A repeated call returns here, so listeners see the change to inactive once.
            if (_taskActive == false) // To prevent second invokation.
                return;

            lock (_lock)
                _taskActive = false;

            _NotifyParent();
        }







        /// <summary>
        /// Runs the manager's notification on the calling thread, including status bar updates and
        /// TaskActivity handlers.
        /// </summary>
        private void _NotifyParent()
        {
            // Mark this task as being changed.
            _progressDialogManager.NotifyChangeInternal(this);
        }

    }
}
