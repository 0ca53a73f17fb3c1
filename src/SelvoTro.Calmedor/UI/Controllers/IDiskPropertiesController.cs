using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Controllers
{
    internal interface IDiskPropertiesController : IWindowController
    {
        /// <summary>
        /// The disk the window shows and edits.
        /// </summary>
        AzzDisk Disk { set; }
    }
}
