/*
 * Cancelable event data raised by AzzNodeTextBox before a rename, with the node's Tag as Subject
 * plus the old and new label text. Setting Cancel keeps the old label and skips the label-changed
 * notification.
 */
using System.ComponentModel;

namespace SelvoTro.Calmedor.UI.TreeView
{
    internal class LabelChangingEventArgs : CancelEventArgs
    {
        private readonly object subject;
        private readonly string oldLabel;
        private readonly string newLabel;

        public object Subject
        {
            get { return subject; }
        }

        public string OldLabel
        {
            get { return oldLabel; }
        }

        public string NewLabel
        {
            get { return newLabel; }
        }

        public LabelChangingEventArgs(object subject, string oldLabel, string newLabel)
        {
            this.subject = subject;
            this.oldLabel = oldLabel;
            this.newLabel = newLabel;
        }
    }
}
