/*
 * Options page view that holds a single number: how many recently opened catalogs are kept.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IRecentCatalogsOptionsPanelView : IView<RecentCatalogsOptionsPanelPresenter>
    {
        int RecentlyOpenedCount { get; set; }
    }
}
