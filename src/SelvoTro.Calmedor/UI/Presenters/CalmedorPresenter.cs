/*
 * Presents the main window in three steps. When the view is assigned it builds the child
 * presenters, when the window is shown it runs the optional startup version check, and when the
 * window is closing it asks the catalog saver about each open catalog before writing the
 * configuration. The view calls ViewWasShown and ViewClosing. Both route any exception to the
 * messages service, so neither lets one escape to the view.
 */
using System;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.Versioning;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Presenter of the main window: gives each part of the window its presenter, starts the
    /// version check when the option is on, and lets the window close only after every changed
    /// catalog was saved or let go.
    /// </summary>
    internal class CalmedorPresenter : WindowPresenterBase<ICalmedorView>
    {
        private readonly IPresentersCreator presentersCreator;
        private readonly IOpenedCatalogs openedCatalogs;
        private readonly ICatalogSaver catalogSaver;
        private readonly IConfigurationManager configurationManager;
        private readonly IApplicationService applicationService;
        private readonly IVersionCheckerStarter versionCheckerStarter;

        public CalmedorPresenter(IMessagesService messagesService, IPresentersCreator presentersCreator,
            IOpenedCatalogs openedCatalogs, ICatalogSaver catalogSaver, IConfigurationManager configurationManager,
            IApplicationService applicationService, IVersionCheckerStarter versionCheckerStarter)
            : base(messagesService)
        {
            if (presentersCreator == null) throw new ArgumentNullException("presentersCreator");
            if (openedCatalogs == null) throw new ArgumentNullException("openedCatalogs");
            if (catalogSaver == null) throw new ArgumentNullException("catalogSaver");
            if (configurationManager == null) throw new ArgumentNullException("configurationManager");
            if (applicationService == null) throw new ArgumentNullException("applicationService");
            if (versionCheckerStarter == null) throw new ArgumentNullException("versionCheckerStarter");

            this.presentersCreator = presentersCreator;
            this.openedCatalogs = openedCatalogs;
            this.catalogSaver = catalogSaver;
            this.configurationManager = configurationManager;
            this.applicationService = applicationService;
            this.versionCheckerStarter = versionCheckerStarter;
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            view.Title = applicationService.GetApplicationName();

            // Each part of the window gets a freshly created presenter; none is stored, they are
            // linked only through their views.
            presentersCreator.CreatePresenter<CalmedorStatusBarPresenter>().View = view.StatusBarView;
            presentersCreator.CreatePresenter<CalmedorMainMenuPresenter>().View = view.MainMenuView;
            presentersCreator.CreatePresenter<CalmedorToolBarPresenter>().View = view.ToolBarView;
            presentersCreator.CreatePresenter<CalmedorTreePresenter>().View = view.TreeView;
            presentersCreator.CreatePresenter<CalmedorItemChildrenPresenter>().View = view.ItemChildrenView;
            presentersCreator.CreatePresenter<CalmedorItemDetailsPresenter>().View = view.ItemDetailsView;

            base.OnViewAssigned(e);
        }

        public void ViewWasShown()
        {
            try
            {
                // Any exception from reading the setting or starting the check is shown as an
                // error, and the window stays shown.
                if (configurationManager.CalmedorConfig.Update.CheckAtStartup)
                    versionCheckerStarter.StartCheckVersion();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        /// <summary>
        /// False keeps the window open: the user cancelled the question about a changed catalog,
        /// or saving it failed.
        /// </summary>
        public bool ViewClosing()
        {
            try
            {
                // Stops at the first catalog that SaveSafe refuses, so later catalogs are not
                // asked about and the configuration is not written.
                foreach (var catalogBox in openedCatalogs.GetCatalogBoxes())
                {
                    if (!catalogSaver.SaveSafe(catalogBox))
                        return false;
                }

                // The configuration is saved only after every catalog passed; if this throws, the
                // catch shows the error and the window stays open.
                configurationManager.Save();
                return true;
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
                return false;
            }
        }
    }
}
