/*
 * Gives the version checker window's presenter write-only slots for the running version and a
 * status text.
 */
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IVersionCheckerView : IWindowView<VersionCheckerPresenter>
    {
        string CurrentVersion { set; }

        string StatusText { set; }
    }
}
