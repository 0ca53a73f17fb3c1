/*
 * Window view for AboutPresenter that only receives the application name and the version text.
 */
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IAboutView : IWindowView<AboutPresenter>
    {
        string ApplicationName { set; }

        string VersionText { set; }
    }
}
