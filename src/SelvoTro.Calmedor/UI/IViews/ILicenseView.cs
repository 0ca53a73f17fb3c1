/*
 * Window view that only receives the license text from LicensePresenter.
 */
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ILicenseView : IWindowView<LicensePresenter>
    {
        string LicenseText { set; }
    }
}
