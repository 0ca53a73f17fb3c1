/*
 * Main menu contract for CalmedorMainMenuPresenter. Each of its seventeen getters returns the
 * ICommandedItemView of one entry: the catalog create, open, close, save, save-as, save-all and
 * exit entries, import, export, recent catalogs, and the openers for search, disk creation,
 * options, help, version check, license and about. The presenter never touches the menu controls
 * directly.
 */
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ICalmedorMainMenuView : IView<CalmedorMainMenuPresenter>
    {
        ICommandedItemView GetCatalogCreatorView();

        ICommandedItemView GetCatalogOpenerView();

        ICommandedItemView GetCatalogCloserView();

        ICommandedItemView GetCatalogSaverView();

        ICommandedItemView GetCatalogSaverAsView();

        ICommandedItemView GetCatalogSaverAllView();

        ICommandedItemView GetImportFromGateView();

        ICommandedItemView GetExportToGateView();

        ICommandedItemView GetRecentCatalogsView();

        ICommandedItemView GetCatalogExitView();

        ICommandedItemView GetSearchOpenerView();

        ICommandedItemView GetDiskCreatorOpenerView();

        ICommandedItemView GetOptionsOpenerView();

        ICommandedItemView GetHelpOpenerView();

        ICommandedItemView GetVersionCheckerOpenerView();

        ICommandedItemView GetLicenseOpenerView();

        ICommandedItemView GetAboutOpenerView();
    }
}
