/*
 * Drives application startup by running loader tasks one after another, either on the calling
 * thread or on a new background thread. While a task runs, the loader re-raises its status and
 * progress events as its own, scaling the task's percentage into that task's share of the whole
 * load. After each task its warnings are collected. State, Error and IsSuccess are written during
 * Run and are meant to be read after LoadFinished.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SelvoTro.Calmedor.ApplicationLoading.Tasks;

namespace SelvoTro.Calmedor.ApplicationLoading
{
    /// <summary>
    /// Runs the loader tasks in order, forwards their status texts, turns their progress into an
    /// overall progress and collects their warnings. The first exception stops the load. Events are
    /// raised on the thread that runs the tasks.
    /// </summary>
    internal class ApplicationLoader : IApplicationLoader
    {
        /// <summary>
        /// Index of the running task, shared with HandleTaskProgressChanged so a task's own
        /// percentage can be placed within that task's slot.
        /// </summary>
        private int currentTaskIndex;

        public IList<ILoaderTask> Tasks { get; set; }

        public ApplicationLoaderState State { get; private set; }

        public Exception Error { get; private set; }

        public bool IsSuccess { get; private set; }

        public event EventHandler<StatusTextChangedEventArgs> StatusTextChanged;
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public event EventHandler<LoadFinishedEventArgs> LoadFinished;

        public void Run()
        {
            State = ApplicationLoaderState.Running;
            Error = null;
            var warnings = new List<Exception>();
            // A null task list runs as empty: the loop is skipped, and LoadFinished reports
            // success with no warnings.
            IList<ILoaderTask> tasks = Tasks ?? new ILoaderTask[0];

            try
            {
                for (currentTaskIndex = 0; currentTaskIndex < tasks.Count; currentTaskIndex++)
                {
                    ILoaderTask task = tasks[currentTaskIndex];
                    // Handlers are attached only for this task's run and removed in finally, so a
                    // task that throws leaves no subscription behind.
                    task.StatusTextChanged += HandleTaskStatusTextChanged;
                    task.ProgressChanged += HandleTaskProgressChanged;
                    try
                    {
                        task.Run();
                    }
                    finally
                    {
                        task.StatusTextChanged -= HandleTaskStatusTextChanged;
                        task.ProgressChanged -= HandleTaskProgressChanged;
                    }

                    warnings.AddRange(task.GetWarnings());
                    // Marks the end of the task; with four tasks, finishing the second gives (1 +
                    // 1) * 100 / 4 = 50.
                    OnProgressChanged((currentTaskIndex + 1) * 100 / tasks.Count);
                }
            }
            catch (Exception ex)
            {
                // Warnings from tasks that finished earlier still reach LoadFinished; the failing
                // task's warnings do not, because its GetWarnings call is skipped.
                Error = ex;
            }

            // Set before LoadFinished: its handler closes the splash screen, after which the
            // caller reads IsSuccess.
            IsSuccess = Error == null;
            State = ApplicationLoaderState.Stopped;

            EventHandler<LoadFinishedEventArgs> handler = LoadFinished;
            if (handler != null)
                handler(this, new LoadFinishedEventArgs(Error, warnings.ToArray()));
        }

        public void RunAsync()
        {
            // As a background thread it does not keep the process alive, and all events are then
            // raised on this thread rather than the caller's.
            new Thread(Run) { IsBackground = true }.Start();
        }

        private void HandleTaskStatusTextChanged(object sender, StatusTextChangedEventArgs e)
        {
            EventHandler<StatusTextChangedEventArgs> handler = StatusTextChanged;
            if (handler != null)
                handler(this, e);
        }

        private void HandleTaskProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Example: with four tasks, the task at index 1 reporting 50 gives (1 * 100 + 50) / 4
            // = 37 by integer division.
            OnProgressChanged((currentTaskIndex * 100 + e.Progress) / Tasks.Count);
        }

        private void OnProgressChanged(int progress)
        {
            EventHandler<ProgressChangedEventArgs> handler = ProgressChanged;
            if (handler != null)
                handler(this, new ProgressChangedEventArgs(progress));
        }
    }
}
