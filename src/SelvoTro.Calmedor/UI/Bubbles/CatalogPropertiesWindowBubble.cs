/*
 * Opens a properties window for one catalog, parented to the main view. DisplayWindow(CatalogBox)
 * asks the GUI creator for a view, presenter and controller, hands the catalog to the controller,
 * then shows it. A new window is created on every call, and no reference to it is kept afterwards.
 * If any step throws, a temporary status text naming the catalog is set and the same exception is
 * passed on to the caller.
 */
using System;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Bubbles
{
    internal class CatalogPropertiesWindowBubble : IBubble
    {
        private readonly IMainWindowService mainWindowService;
        private readonly IStatusService statusService;
        private readonly IGuiCreator guiCreator;

        /// <summary>
        /// All three services are required, so a null one fails here with ArgumentNullException
        /// rather than later, when a window is first requested.
        /// </summary>
        public CatalogPropertiesWindowBubble(IMainWindowService mainWindowService,
            IStatusService statusService, IGuiCreator guiCreator)
        {
            if (mainWindowService == null)
                throw new ArgumentNullException("mainWindowService");

            if (statusService == null)
                throw new ArgumentNullException("statusService");

            if (guiCreator == null)
                throw new ArgumentNullException("guiCreator");

            this.mainWindowService = mainWindowService;
            this.statusService = statusService;
            this.guiCreator = guiCreator;
        }

        public void DisplayWindow(CatalogBox catalog)
        {
            if (catalog == null)
                throw new ArgumentNullException("catalog");

            try
            {
                ICatalogPropertiesController catalogPropertiesController =
                    guiCreator.CreateWindow<ICatalogPropertiesView, CatalogPropertiesPresenter, ICatalogPropertiesController>(mainWindowService.MainView);

                // The catalog is assigned before ShowView, so the presenter already has its data
                // when the view first appears.
                catalogPropertiesController.Catalog = catalog;
                catalogPropertiesController.ShowView();
            }
            catch
            {
                // Any exception from creating, filling or showing the window ends up here; the
                // message is formatted with the catalog's name, and the bare throw below rethrows
                // the original exception with its stack trace.
                string message = String.Format(Resources.CatalogPropertiesWindow_StatusText_UnknownError, catalog.Catalog.Name);
                statusService.SetTemporaryStatusText(message);

                throw;
            }
        }

        public void DisplayWindow()
        {
        }
    }
}
