/*
 * Shows or focuses a window and raises an event when its view closes.
 */
using System;

namespace SelvoTro.Calmedor.UI.Mvp.Window
{
    public interface IWindowController
    {
        event EventHandler ViewClosed;

        void ShowView();
        void Focus();
    }
}
