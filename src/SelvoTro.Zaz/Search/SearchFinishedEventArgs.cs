using System;

namespace SelvoTro.Zaz.Search
{
    /// <summary>
    /// It is the event handler for the Searcher.SearchFinished event.
    /// Provides the error that may have occurred while the search was still working.
    /// </summary>
    public class SearchFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// Null when the search ran to the end. Otherwise it holds the exception caught by the
        /// worker thread, which stopped the search early.
        /// </summary>
        private Exception error;

        /// <summary>
        /// The error that may have occurred while the search was still working.
        /// </summary>
        public Exception Error
        {
            get { return error; }
        }

        /// <summary>
        /// Initializes a new instance of the SearchFinishedEventArgs.
        /// </summary>
        /// <param name="error">The error that may have occurred while the search was still working.</param>
        public SearchFinishedEventArgs(Exception error)
        {
            this.error = error;
        }
    }
}
