/*
 * Keeps a single search window: the first call creates it, and later calls show and focus the
 * existing one. The controller field is set under searchControllerLock when the window is built.
 * It is cleared by searchController_ViewClosed when the view reports closing, so the next call
 * after a close builds a new window. The outer null check runs without the lock and relies on the
 * field being volatile.
 */
using System;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Bubbles
{
    internal class SearchWindowBubble : IBubble
    {
        private volatile IWindowController controller;
        private readonly object searchControllerLock = new object();

        private readonly IMainWindowService mainWindowService;
        private readonly IGuiCreator guiCreator;
        private readonly IMessagesService messagesService;

        public SearchWindowBubble(IMainWindowService mainWindowService, IGuiCreator guiCreator,
            IMessagesService messagesService)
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
            if (controller == null)
            {
                IWindowController localController;

                lock (searchControllerLock)
                {
                    // Checked again under the lock, since another call may have opened the window.
                    if (controller != null)
                        return;

                    localController = guiCreator.CreateWindow<ISearchView, SearchPresenter, IWindowController>(mainWindowService.MainView);
                    // Attached before the window is shown, so the close event that resets
                    // controller cannot be missed.
                    localController.ViewClosed += searchController_ViewClosed;

                    controller = localController;
                    // ShowView runs while the lock is held and after the field is set, so a
                    // concurrent call on another thread waits and then returns at the recheck.
                    localController.ShowView();
                }
            }
            else
            {
                // An existing window is shown again and then focused; neither call takes the lock.
                controller.ShowView();
                controller.Focus();
            }
        }

        /// <summary>
        /// Detaches itself from the closing controller and clears the field under the lock; any
        /// exception is reported through the messages service instead of escaping into the view's
        /// close event.
        /// </summary>
        private void searchController_ViewClosed(object sender, EventArgs e)
        {
            try
            {
                lock (searchControllerLock)
                {
                    controller.ViewClosed -= searchController_ViewClosed;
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
