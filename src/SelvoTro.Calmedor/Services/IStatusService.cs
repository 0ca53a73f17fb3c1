/*
 * Holds a status text, a temporary-text setter and a reset, plus a change event.
 */
using System;

namespace SelvoTro.Calmedor.Services
{
    public interface IStatusService
    {
        event EventHandler StatusChanged;

        string StatusText { get; set; }

        void SetTemporaryStatusText(string temporaryStatus);
        void ResetStatusText();
    }
}
