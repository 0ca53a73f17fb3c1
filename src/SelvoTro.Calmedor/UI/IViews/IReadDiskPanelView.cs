/*
 * Wizard page view with a wait message and a loading image, both of which the presenter can read
 * and set.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IReadDiskPanelView : IView<ReadDiskPanelPresenter>
    {
        bool LoadingImageVisible { get; set; }

        string PleaseWaitText { get; set; }
    }
}
