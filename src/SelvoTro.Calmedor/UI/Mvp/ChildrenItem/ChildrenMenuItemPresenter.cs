using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;

namespace SelvoTro.Calmedor.UI.Mvp.ChildrenItem
{
    /// <summary>
    /// A commanded menu item whose children are listed by the derived presenter.
    /// </summary>
    public class ChildrenMenuItemPresenter<TView> : CommandedItemPresenter<TView>, IChildrenMenuItemPresenter
        where TView : class, IChildrenMenuItemView
    {
        public ChildrenMenuItemPresenter(IMessagesService messagesService, IStatusService statusService)
            : base(messagesService, statusService)
        {
        }

        public virtual void ChildClicked(MenuItemModel item)
        {
        }
    }
}
