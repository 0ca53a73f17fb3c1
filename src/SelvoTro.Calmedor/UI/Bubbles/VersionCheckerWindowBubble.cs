/*
 * Opens a single update-check window over the main view and reuses it while it stays open.
 * DisplayWindow hands off to DisplayWindowInternal, which either focuses the stored controller or,
 * under the lock, creates a new one, subscribes the close handler, stores it in the field and
 * shows it. The close handler clears the field under the same lock, so the next DisplayWindow call
 * builds a fresh window. The controller field and the lock object are the only state the two paths
 * share.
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
    /// <summary>
    /// Allows only one update-check window, kept until its view raises ViewClosed.
    /// </summary>
    internal class VersionCheckerWindowBubble : IVersionCheckerWindowBubble
    {
        /// <summary>
        /// Volatile so the unlocked null check in DisplayWindowInternal sees a value written inside
        /// the lock by another thread.
        /// </summary>
        private volatile IWindowController controller;
        private readonly object synchronizer = new object();

        private readonly IMainWindowService mainWindowService;
        private readonly IGuiCreator guiCreator;
        private readonly IMessagesService messagesService;

        public VersionCheckerWindowBubble(IMainWindowService mainWindowService,
            IGuiCreator guiCreator, IMessagesService messagesService)
        {
            if (mainWindowService == null)
                throw new ArgumentNullException("mainWindowService");

            if (guiCreator == null)
                throw new ArgumentNullException("guiCreator");

            if (messagesService == null)
                throw new ArgumentNullException("messagesService");

            this.mainWindowService = mainWindowService;
            this.guiCreator = guiCreator;
            this.messagesService = messagesService;
        }

        public void DisplayWindow()
        {
            DisplayWindowInternal();
        }

        private void DisplayWindowInternal()
        {
            // Unlocked fast path: a non-null field means the window is open, so it only gets
            // focus.
            if (controller == null)
            {
                IWindowController localController;

                lock (synchronizer)
                {
                    // Checked again under the lock, since another call may have opened the window.
                    if (controller != null)
                        return;

                    localController = guiCreator.CreateWindow<IVersionCheckerView, VersionCheckerPresenter, IWindowController>(mainWindowService.MainView);
                    // Subscribed before ShowView, so a close raised during ShowView still reaches
                    // the handler; the lock is re-entrant on the same thread.
                    localController.ViewClosed += versionCheckerControllerViewClosedHandler;

                    // Assigned before ShowView, so a repeat call during ShowView finds this window.
                    controller = localController;
                    localController.ShowView();
                }
            }
            else
            {
                controller.Focus();
            }
        }

        private void versionCheckerControllerViewClosedHandler(object sender, EventArgs e)
        {
            try
            {
                lock (synchronizer)
                {
                    // Guards against a second close event after the field has already been
                    // cleared.
                    if (controller != null)
                    {
                        // Removing the handler keeps the closed controller from calling back into
                        // this bubble again.
                        controller.ViewClosed -= versionCheckerControllerViewClosedHandler;
                        controller = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // This runs from the view's close event, so errors are shown to the user rather
                // than thrown.
                messagesService.DisplayError(ex);
            }
        }
    }
}
