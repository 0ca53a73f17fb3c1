/*
 * Starts an asynchronous version check against Url and exposes the busy state, the last result and
 * a completion event.
 */
using System;

namespace SelvoTro.Calmedor.Versioning
{
    public interface ICalmedorVersionChecker
    {
        String Url { get; }

        Boolean IsBusy { get; }

        event EventHandler<CheckCompletedEventArgs> CheckCompleted;

        VersionCheckingResult LastCheckingResult { get; }

        Boolean CheckAsync();
    }
}
