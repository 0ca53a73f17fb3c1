/*
 * Disk properties window contract. Name, description and image are editable and can be read back.
 * Size, creation date, last update date and catalog name are set as strings for display only.
 */
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IDiskPropertiesView : IWindowView<DiskPropertiesPresenter>
    {
        string ItemName { get; set; }

        string ItemDescription { get; set; }

        AzzImage ItemImage { get; set; }

        string DiskSize { set; }

        string CreatedDate { set; }

        string LastUpdatedDate { set; }

        string CatalogName { set; }
    }
}
