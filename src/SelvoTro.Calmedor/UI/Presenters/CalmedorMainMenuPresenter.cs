/*
 * Wires the main menu once its view is assigned. For each entry it asks the presenter creator for
 * a fresh item presenter, gives it a command fetched from the pool by interface type, and then
 * attaches the entry's view. The item presenters are not kept in fields here. They stay reachable
 * through the views whose presenter they become, and through the command events their Command
 * setter subscribes to. Every entry is configured by the same generic helper, so adding an entry
 * means one more Configure call with the right presenter type, command interface and view getter.
 */
using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;
using SelvoTro.Calmedor.UI.Commands;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Presenter for the main menu; binds each entry to its command from the pool, through the
    /// entry's own presenter where it has one (captions of Open, Save and Save As, and the child
    /// lists of Import, Export and Recent catalogs).
    /// </summary>
    internal class CalmedorMainMenuPresenter : PresenterBase<ICalmedorMainMenuView>
    {
        private readonly IPresentersCreator presentersCreator;
        private readonly ICommandPool commandPool;

        public CalmedorMainMenuPresenter(IPresentersCreator presentersCreator, ICommandPool commandPool)
        {
            if (presentersCreator == null) throw new ArgumentNullException("presentersCreator");
            if (commandPool == null) throw new ArgumentNullException("commandPool");

            this.presentersCreator = presentersCreator;
            this.commandPool = commandPool;
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<IWindowOpenerCommand<CatalogCreatorWindowBubble>>(), view.GetCatalogCreatorView());
            Configure<CatalogOpenMenuItemPresenter>(commandPool.Get<ICatalogOpenCommand>(), view.GetCatalogOpenerView());
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<ICatalogCloseCommand>(), view.GetCatalogCloserView());
            Configure<CatalogSaveMenuItemPresenter>(commandPool.Get<ICatalogSaveCommand>(), view.GetCatalogSaverView());
            Configure<CatalogSaveAsMenuItemPresenter>(commandPool.Get<ICatalogSaveAsCommand>(), view.GetCatalogSaverAsView());
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<ICatalogSaveAllCommand>(), view.GetCatalogSaverAllView());
            Configure<ImportMenuItemPresenter>(commandPool.Get<IImportFromGateCommand>(), view.GetImportFromGateView());
            Configure<ExportMenuItemPresenter>(commandPool.Get<IExportToGateCommand>(), view.GetExportToGateView());
            Configure<RecentCatalogsMenuItemPresenter>(commandPool.Get<IRecentCatalogsCommand>(), view.GetRecentCatalogsView());
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<IExitCommand>(), view.GetCatalogExitView());

            // Window-opening entries share one generic command interface, closed over the bubble
            // type of the window each one opens.
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<IWindowOpenerCommand<SearchWindowBubble>>(), view.GetSearchOpenerView());
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<IWindowOpenerCommand<DiskCreatorWindowBubble>>(), view.GetDiskCreatorOpenerView());
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<IWindowOpenerCommand<OptionsWindowBubble>>(), view.GetOptionsOpenerView());
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<IWindowOpenerCommand<HelpWindowBubble>>(), view.GetHelpOpenerView());
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<IWindowOpenerCommand<VersionCheckerWindowBubble>>(), view.GetVersionCheckerOpenerView());
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<IWindowOpenerCommand<LicenseWindowBubble>>(), view.GetLicenseOpenerView());
            Configure<CommandedItemPresenter<ICommandedItemView>>(commandPool.Get<IWindowOpenerCommand<AboutWindowBubble>>(), view.GetAboutOpenerView());

            // Base runs after every entry is wired, so ViewAssigned subscribers see a complete
            // menu.
            base.OnViewAssigned(e);
        }

        /// <summary>
        /// Command is set before View. The Command setter cannot refresh enablement while no view
        /// exists. Assigning the view then runs OnViewAssigned, which refreshes it and lets
        /// overrides find the command already in place.
        /// </summary>
        private void Configure<TPresenter>(ICommand command, ICommandedItemView menuItemView)
            where TPresenter : ICommandedItemPresenter
        {
            // TPresenter only picks the concrete class the creator builds; from here on the
            // presenter is handled through its interface.
            ICommandedItemPresenter presenter = presentersCreator.CreatePresenter<TPresenter>();

            presenter.Command = command;
            presenter.View = menuItemView;
        }
    }
}
