using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Controllers
{
    internal interface ICatalogPropertiesController : IWindowController
    {
        /// <summary>
        /// The catalog the window shows and edits.
        /// </summary>
        CatalogBox Catalog { set; }
    }
}
