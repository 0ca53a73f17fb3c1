/*
 * Completion arguments for a search in which userState is always null. One constructor reports a
 * failure, one reports a cancellation flag, and the parameterless one reports plain success.
 */
using System;
using System.ComponentModel;

namespace SelvoTro.Calmedor.Zaz.Search
{
    public class SearchCompletedEventArgs : AsyncCompletedEventArgs
    {
        public SearchCompletedEventArgs(Exception error)
            : base(error, false, null)
        {
        }

        public SearchCompletedEventArgs(bool canceled)
            : base(null, canceled, null)
        {
        }

        public SearchCompletedEventArgs()
            : base(null, false, null)
        {
        }
    }
}
