/*
 * Closes the generic UserControlBase with CalmedorMainMenuPresenter and adds no members of its
 * own.
 */
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    internal class CalmedorMainMenuBase : UserControlBase<CalmedorMainMenuPresenter>
    {
    }
}
