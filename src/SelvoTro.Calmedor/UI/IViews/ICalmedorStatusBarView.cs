/*
 * Status bar contract in which CalmedorStatusBarPresenter sets the status text and the default
 * gate's name.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ICalmedorStatusBarView : IView<CalmedorStatusBarPresenter>
    {
        string StatusText { set; }

        string StatusDefaultGateName { set; }
    }
}
