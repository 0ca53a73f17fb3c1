/*
 * Declares one runnable loading step. It reports status text and progress through events and keeps
 * warnings as exceptions, with WarningCount giving their number.
 */
using System;

namespace SelvoTro.Calmedor.ApplicationLoading.Tasks
{
    public interface ILoaderTask
    {
        int WarningCount
        {
            get;
        }

        Exception[] GetWarnings();

        event EventHandler<StatusTextChangedEventArgs> StatusTextChanged;
        event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        void Run();
    }
}
