/*
 * Carries one progress value from a loader task or from the loader to event handlers; the value is
 * stored as given, without clamping.
 */
using System;

namespace SelvoTro.Calmedor.ApplicationLoading
{
    /// <summary>
    /// Progress in percent, 0 to 100.
    /// </summary>
    public class ProgressChangedEventArgs : EventArgs
    {
        private readonly int progress;

        public ProgressChangedEventArgs(int progress)
        {
            this.progress = progress;
        }

        public int Progress
        {
            get { return progress; }
        }
    }
}
