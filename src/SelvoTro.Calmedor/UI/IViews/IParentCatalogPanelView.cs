/*
 * Wizard page view that offers the CatalogBox items given to SetCatalogs. SelectedCatalog reads
 * the chosen parent catalog or sets it in advance.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IParentCatalogPanelView : IView<ParentCatalogPanelPresenter>
    {
        void SetCatalogs(CatalogBox[] catalogs);

        CatalogBox SelectedCatalog { get; set; }
    }
}
