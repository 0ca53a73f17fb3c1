/*
 * Extends the commanded-item presenter with a callback for a click on one child menu item.
 */
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;
using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.Mvp.ChildrenItem
{
    public interface IChildrenMenuItemPresenter : ICommandedItemPresenter
    {
        void ChildClicked(MenuItemModel item);
    }
}
