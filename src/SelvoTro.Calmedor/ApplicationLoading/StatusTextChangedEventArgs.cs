/*
 * Carries a status text that a loader task reports and that ApplicationLoader passes on unchanged
 * to its own listeners.
 */
using System;

namespace SelvoTro.Calmedor.ApplicationLoading
{
    public class StatusTextChangedEventArgs : EventArgs
    {
        private readonly string newStatusText;

        public StatusTextChangedEventArgs(string newStatusText)
        {
            this.newStatusText = newStatusText;
        }

        public string NewStatusText
        {
            get { return newStatusText; }
        }
    }
}
