/*
 * Catalog properties window contract. Name, description and image are editable and can be read
 * back. Disk count, total size, gate and location are set as ready-made strings for display only.
 */
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ICatalogPropertiesView : IWindowView<CatalogPropertiesPresenter>
    {
        string ItemName { get; set; }

        string ItemDescription { get; set; }

        AzzImage ItemImage { get; set; }

        string DiskCount { set; }

        string TotalSize { set; }

        string GateName { set; }

        string LocationName { set; }
    }
}
