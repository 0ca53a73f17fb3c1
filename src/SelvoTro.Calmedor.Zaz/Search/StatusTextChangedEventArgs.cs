/*
 * Event data carrying one status string, set once in the constructor and exposed through a
 * read-only property.
 */
using System;

namespace SelvoTro.Calmedor.Zaz.Search
{
    public class StatusTextChangedEventArgs : EventArgs
    {
        private readonly string statusText;

        public string StatusText
        {
            get { return statusText; }
        }

        public StatusTextChangedEventArgs(string statusText)
        {
            this.statusText = statusText;
        }
    }
}
