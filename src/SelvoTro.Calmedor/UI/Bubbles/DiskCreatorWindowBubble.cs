/*
 * Keeps the disk creator to a single open window: while one is open, further calls only focus it.
 * The controller field is the shared state. DisplayWindow fills it under the lock, and
 * HandleViewClosed clears it when the view reports that it has closed, so the next call builds a
 * fresh window. When no catalog is open, no window is created and a temporary status text is shown
 * instead.
 */
using System;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Bubbles
{
    internal class DiskCreatorWindowBubble : IBubble
    {
        /// <summary>
        /// Holds the open window's controller, or null when none is open; it is volatile so the
        /// unlocked check in DisplayWindow sees a value written under the lock on another thread.
        /// </summary>
        private volatile IWindowController controller;
        private readonly object synchronizer = new object();

        private readonly IMainWindowService mainWindowService;
        private readonly IStatusService statusService;
        private readonly IGuiCreator guiCreator;
        private readonly IOpenedCatalogs openedCatalogs;
        private readonly IMessagesService messagesService;

        public DiskCreatorWindowBubble(IMainWindowService mainWindowService,
            IOpenedCatalogs openedCatalogs, IStatusService statusService,
            IGuiCreator guiCreator, IMessagesService messagesService)
        {
            if (mainWindowService == null)
                throw new ArgumentNullException("mainWindowService");

            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");

            if (statusService == null)
                throw new ArgumentNullException("statusService");

            if (guiCreator == null)
                throw new ArgumentNullException("guiCreator");

            if (messagesService == null)
                throw new ArgumentNullException("messagesService");

            this.messagesService = messagesService;
            this.openedCatalogs = openedCatalogs;
            this.mainWindowService = mainWindowService;
            this.statusService = statusService;
            this.guiCreator = guiCreator;
        }

        public void DisplayWindow()
        {
            // Fast path that skips the lock: an already open window is only brought into focus.
            if (controller != null)
            {
                controller.Focus();
                return;
            }

            // Only reached when no window is tracked, so a creator that is already open still gets
            // focused even if the catalog count has dropped to zero.
            if (openedCatalogs.CatalogsCount <= 0)
            {
                statusService.SetTemporaryStatusText(Resources.DiskCreatorWindow_StatusText_NoCatalogExists);
                return;
            }

            IWindowController localController;

            lock (synchronizer)
            {
                // Checked again under the lock, since another call may have opened the window.
                if (controller != null)
                    return;

                localController = guiCreator.CreateWindow<IDiskCreatorView, DiskCreatorPresenter, IWindowController>(mainWindowService.MainView);
                // Subscribed before ShowView so the close notification cannot be missed; it is the
                // only path that resets controller to null.
                localController.ViewClosed += HandleViewClosed;

                // The field is assigned before ShowView, so a call during ShowView finds this
                // window.
                controller = localController;
                localController.ShowView();
            }
        }

        /// <summary>
        /// Runs when the view closes. It unsubscribes, so the controller no longer holds a
        /// reference to this handler, and it clears the field so the next DisplayWindow creates a
        /// new window. Any exception is shown through the messages service and is not thrown back
        /// into the view's close event.
        /// </summary>
        private void HandleViewClosed(object sender, EventArgs e)
        {
            try
            {
                lock (synchronizer)
                {
                    controller.ViewClosed -= HandleViewClosed;
                    controller = null;
                }
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }
    }
}
