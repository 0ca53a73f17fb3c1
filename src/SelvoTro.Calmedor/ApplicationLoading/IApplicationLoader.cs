/*
 * Declares a loader that runs a settable list of loader tasks and exposes its state, any error and
 * whether it succeeded. It also raises status text, progress and load-finished events, with Run
 * and RunAsync as its two ways to start.
 */
using System;
using System.Collections.Generic;
using SelvoTro.Calmedor.ApplicationLoading.Tasks;

namespace SelvoTro.Calmedor.ApplicationLoading
{
    /// <summary>
    /// The State property can report only these three values: NotStarted, Stopped and Running.
    /// </summary>
    public enum ApplicationLoaderState
    {
        NotStarted,
        Stopped,
        Running
    }

    public interface IApplicationLoader
    {
        IList<ILoaderTask> Tasks
        {
            get;
            set;
        }

        ApplicationLoaderState State
        {
            get;
        }

        Exception Error
        {
            get;
        }

        bool IsSuccess
        {
            get;
        }

        event EventHandler<StatusTextChangedEventArgs> StatusTextChanged;
        event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        event EventHandler<LoadFinishedEventArgs> LoadFinished;

        void Run();
        void RunAsync();
    }
}
