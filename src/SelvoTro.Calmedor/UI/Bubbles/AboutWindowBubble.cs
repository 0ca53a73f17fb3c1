/*
 * Opens the About window. Each DisplayWindow call builds a fresh window through IGuiCreator from
 * the About view and presenter, owned by the main view, and shows it through its controller.
 */
using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Bubbles
{
    /// <summary>
    /// Shows the About window as a dialog, so this call returns when it closes.
    /// </summary>
    internal class AboutWindowBubble : IBubble
    {
        private readonly IMainWindowService mainWindowService;
        private readonly IGuiCreator guiCreator;

        public AboutWindowBubble(IMainWindowService mainWindowService, IGuiCreator guiCreator)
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
            // MainView is read when the window opens, not in the constructor, so the bubble can be
            // built before the main window exists.
            IWindowController controller = guiCreator.CreateWindow<IAboutView, AboutPresenter, IWindowController>(mainWindowService.MainView);
            controller.ShowView();
        }
    }
}
