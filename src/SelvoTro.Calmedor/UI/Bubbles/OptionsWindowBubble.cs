/*
 * Keeps track of at most one options window at a time. DisplayWindow focuses a tracked window.
 * Otherwise it creates a window under the lock, records it, calls ShowView outside the lock, and
 * clears the field under the lock once ShowView returns. No ViewClosed handler is attached, so the
 * field is tracked only for the duration of the ShowView call.
 */
using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.Bubbles
{
    internal class OptionsWindowBubble : IBubble
    {
        private volatile IWindowController controller;
        private readonly object synchronizer = new object();

        private readonly IMainWindowService mainWindowService;
        private readonly IGuiCreator guiCreator;

        public OptionsWindowBubble(IMainWindowService mainWindowService, IGuiCreator guiCreator)
        {
            if (mainWindowService == null)
                throw new ArgumentNullException("mainWindowService");

            if (guiCreator == null)
                throw new ArgumentNullException("guiCreator");

            this.mainWindowService = mainWindowService;
            this.guiCreator = guiCreator;
        }

        public void DisplayWindow()
        {
            if (controller != null)
            {
                controller.Focus();
                return;
            }

            IWindowController localController;

            lock (synchronizer)
            {
                // Rechecked under the lock, because another call may have created the window after
                // the unlocked check.
                if (controller != null)
                    return;

                localController = guiCreator.CreateWindow<IOptionsView, OptionsPresenter, IWindowController>(mainWindowService.MainView);
                controller = localController;
            }

            // Called outside the lock, so another call made while ShowView is running takes the
            // fast path above and reaches Focus instead of waiting on the lock.
            controller.ShowView();

            lock (synchronizer)
            {
                controller = null;
            }
        }
    }
}
