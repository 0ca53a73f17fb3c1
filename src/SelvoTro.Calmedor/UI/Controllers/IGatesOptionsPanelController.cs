/*
 * Options page controller typed to IGatesOptionsPanelView, with no members of its own.
 */
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Controllers
{
    internal interface IGatesOptionsPanelController : IOptionsPageController<IGatesOptionsPanelView>
    {
    }
}
