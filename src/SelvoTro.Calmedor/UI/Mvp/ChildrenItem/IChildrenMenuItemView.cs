using System.Collections.Generic;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;

namespace SelvoTro.Calmedor.UI.Mvp.ChildrenItem
{
    public interface IChildrenMenuItemView : ICommandedItemView
    {
        void ClearChildren();
        /// <summary>
        /// Adds after any existing children; call ClearChildren first to replace them.
        /// </summary>
        void AddChildren(IEnumerable<MenuItemModel> items);
    }

    /// <summary>
    /// A menu item with children, typed by its presenter.
    /// </summary>
    public interface IChildrenMenuItemView<TPresenter> : IChildrenMenuItemView, IView<TPresenter>
        where TPresenter : class, IChildrenMenuItemPresenter
    {
    }
}
