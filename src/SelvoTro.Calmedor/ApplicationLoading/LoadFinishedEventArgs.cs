using System;

namespace SelvoTro.Calmedor.ApplicationLoading
{
    /// <summary>
    /// The error that stopped the load, or null, and the warnings of all tasks.
    /// </summary>
    public class LoadFinishedEventArgs : EventArgs
    {
        private readonly Exception error;
        private readonly Exception[] warnings;

        public LoadFinishedEventArgs(Exception error, Exception[] warnings)
        {
            this.error = error;
            this.warnings = warnings;
        }

        public Exception Error
        {
            get { return error; }
        }

        public Exception[] Warnings
        {
            get { return warnings; }
        }
    }
}
