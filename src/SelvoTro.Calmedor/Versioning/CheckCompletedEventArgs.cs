using System.ComponentModel;

namespace SelvoTro.Calmedor.Versioning
{
    /// <summary>
    /// The outcome of <see cref="ICalmedorVersionChecker.CheckAsync"/>; Error is the result's error.
    /// </summary>
    public class CheckCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly VersionCheckingResult result;

        public CheckCompletedEventArgs(VersionCheckingResult result)
            : base(result.Error, false, null)
        {
            this.result = result;
        }

        /// <summary>
        /// Readable after a failed check too, as the result carries the error.
        /// </summary>
        public VersionCheckingResult Result
        {
            get { return result; }
        }
    }
}
