using System;

namespace SelvoTro.Zaz.Search
{
    /// <summary>
    /// It is the event handler for the Searcher.MatchFound event.
    /// It provides the object for which a match was found.
    /// </summary>
    public class MatchFoundEventArgs : EventArgs
    {
        /// <summary>
        /// Holds whichever node matched: a catalog, a disk, a directory or a file. That is why it
        /// is typed as object.
        /// </summary>
        private object item;

        /// <summary>
        /// The item for which a match was found.
        /// </summary>
        public object Item
        {
            get { return item; }
        }

        /// <summary>
        /// Initializes a new instance of the MatchFoundEventArgs.
        /// </summary>
        /// <param name="item">The matched item.</param>
        public MatchFoundEventArgs(object item)
        {
            this.item = item;
        }
    }
}
