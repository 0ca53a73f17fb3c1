/*
 * Options page view in which CatalogsOptionsPanelPresenter reads and writes the default catalogs
 * folder and whether catalogs start out expanded.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ICatalogsOptionsPanelView : IView<CatalogsOptionsPanelPresenter>
    {
        string CatalogsDefaultDirectory { get; set; }

        bool InitiallyExpandsCatalogs { get; set; }
    }
}
