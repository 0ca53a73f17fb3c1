/*
 * Toolbar contract for CalmedorToolBarPresenter with eight item views. Each getter has the same
 * name as the matching getter in ICalmedorMainMenuView, but the toolbar offers only a subset of
 * the menu entries.
 */
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ICalmedorToolBarView : IView<CalmedorToolBarPresenter>
    {
        ICommandedItemView GetCatalogCreatorView();

        ICommandedItemView GetCatalogOpenerView();

        ICommandedItemView GetCatalogSaverView();

        ICommandedItemView GetCatalogSaverAllView();

        ICommandedItemView GetSearchOpenerView();

        ICommandedItemView GetDiskCreatorOpenerView();

        ICommandedItemView GetOptionsOpenerView();

        ICommandedItemView GetAboutOpenerView();
    }
}
