/*
 * Base for loader tasks. Subclasses implement Run and call ReportStatus, ReportProgress and
 * AddWarning; the first two raise events synchronously on the running thread, and AddWarning
 * stores the warning.
 */
using System;
using System.Collections.Generic;

namespace SelvoTro.Calmedor.ApplicationLoading.Tasks
{
    /// <summary>
    /// Keeps a task's warnings and raises its status and progress events.
    /// </summary>
    internal abstract class LoaderTaskBase : ILoaderTask
    {
        private readonly List<Exception> warnings = new List<Exception>();

        public event EventHandler<StatusTextChangedEventArgs> StatusTextChanged;
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public int WarningCount
        {
            get { return warnings.Count; }
        }

        public Exception[] GetWarnings()
        {
            // Returns a copy, so warnings added later do not change an array already handed to the
            // loader.
            return warnings.ToArray();
        }

        public abstract void Run();

        protected void AddWarning(Exception warning)
        {
            warnings.Add(warning);
        }

        protected void ReportStatus(string statusText)
        {
            EventHandler<StatusTextChangedEventArgs> handler = StatusTextChanged;
            // Nothing is raised when no one listens; ApplicationLoader subscribes only while the
            // task runs.
            if (handler != null)
                handler(this, new StatusTextChangedEventArgs(statusText));
        }

        protected void ReportProgress(int progress)
        {
            EventHandler<ProgressChangedEventArgs> handler = ProgressChanged;
            if (handler != null)
                handler(this, new ProgressChangedEventArgs(progress));
        }
    }
}
