/*
 * Options page controller typed to ICatalogsOptionsPanelView, with no members of its own.
 */
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Controllers
{
    internal interface ICatalogsOptionsPanelController : IOptionsPageController<ICatalogsOptionsPanelView>
    {
    }
}
