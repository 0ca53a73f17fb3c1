/*
 * Splash window contract in which SplashScreenPresenter sets the status text and a progress
 * percent; neither value can be read back.
 */
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ISplashScreenView : IWindowView<SplashScreenPresenter>
    {
        string StatusText { set; }

        int ProgressPercent { set; }
    }
}
