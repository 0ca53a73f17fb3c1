/*
 * Catalog creation window contract. CatalogCreatorPresenter both fills in and reads back the name,
 * the description and the AzzImage, because all three are read-write.
 */
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ICatalogCreatorView : IWindowView<CatalogCreatorPresenter>
    {
        string CatalogName { get; set; }

        string CatalogDescription { get; set; }

        AzzImage CatalogImage { get; set; }
    }
}
