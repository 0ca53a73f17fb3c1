/*
 * Opens a properties window for a single disk on top of the main view. DisplayWindow(AzzDisk)
 * creates a view, presenter and controller through the GUI creator, gives the disk to the
 * controller and shows it, building a new window on each call. On any failure it sets a status
 * text naming the disk and rethrows the exception.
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
    internal class DiskPropertiesWindowBubble : IBubble
    {
        private readonly IMainWindowService mainWindowService;
        private readonly IStatusService statusService;
        private readonly IGuiCreator guiCreator;

        public DiskPropertiesWindowBubble(IMainWindowService mainWindowService,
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

        public void DisplayWindow(AzzDisk disk)
        {
            if (disk == null)
                throw new ArgumentNullException("disk");

            try
            {
                IDiskPropertiesController diskPropertiesController =
                    guiCreator.CreateWindow<IDiskPropertiesView, DiskPropertiesPresenter, IDiskPropertiesController>(mainWindowService.MainView);

                // The disk is assigned before ShowView, so the presenter has its subject when the
                // view opens.
                diskPropertiesController.Disk = disk;
                diskPropertiesController.ShowView();
            }
            catch
            {
                // Reached by any exception in the try block; the bare throw after the status
                // update keeps the original exception and its stack trace.
                string message = String.Format(Resources.DiskPropertiesWindow_StatusText_UnknownError, disk.Name);
                statusService.SetTemporaryStatusText(message);

                throw;
            }
        }

        public void DisplayWindow()
        {
        }
    }
}
