using System;
using System.Threading;

namespace SelvoTro.Calmedor.Services
{
    /// <summary>
    /// Keeps the status text; a temporary text is shown for a few seconds, then the permanent text
    /// comes back by itself. StatusChanged is raised on the UI thread.
    /// </summary>
    internal class StatusService : IStatusService
    {
        private const int TemporaryStatusMilliseconds = 5000;

        private readonly IUiDispatcher uiDispatcher;
        private readonly Timer resetTimer;
        private string statusText = string.Empty;
        private string temporaryStatusText;

        public event EventHandler StatusChanged;

        public StatusService(IUiDispatcher uiDispatcher)
        {
            if (uiDispatcher == null)
                throw new ArgumentNullException("uiDispatcher");

            this.uiDispatcher = uiDispatcher;
            resetTimer = new Timer(state => ResetStatusText());
        }

        /// <summary>
        /// The text shown now: the temporary one while it lasts, otherwise the permanent one.
        /// </summary>
        public string StatusText
        {
            get { return temporaryStatusText ?? statusText; }
            set
            {
                statusText = value;
                OnStatusChanged();
            }
        }

        public void SetTemporaryStatusText(string temporaryStatus)
        {
            temporaryStatusText = temporaryStatus;
            resetTimer.Change(TemporaryStatusMilliseconds, Timeout.Infinite);
            OnStatusChanged();
        }

        public void ResetStatusText()
        {
            temporaryStatusText = null;
            OnStatusChanged();
        }

        private void OnStatusChanged()
        {
            uiDispatcher.Dispatch(() =>
            {
                EventHandler handler = StatusChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            });
        }
    }
}
