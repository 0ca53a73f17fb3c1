/*
 * Binds ChildrenMenuItem to ImportMenuItemPresenter through its type argument, adding no members.
 */
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.MenuItems
{
    internal class ImportMenuItem : ChildrenMenuItem<ImportMenuItemPresenter>
    {
    }
}
