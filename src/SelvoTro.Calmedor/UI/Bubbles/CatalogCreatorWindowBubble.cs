/*
 * Opens the catalog creator window. Each DisplayWindow call builds a new creator view and
 * presenter through IGuiCreator, with the main view as owner, then shows it through the returned
 * controller.
 */
using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Bubbles
{
    /// <summary>
    /// Opens the catalog creator as a dialog; the new catalog reaches the tree through the opened catalogs.
    /// </summary>
    internal class CatalogCreatorWindowBubble : IBubble
    {
        private readonly IMainWindowService mainWindowService;
        private readonly IGuiCreator guiCreator;

        public CatalogCreatorWindowBubble(IMainWindowService mainWindowService, IGuiCreator guiCreator)
        {
            // Both dependencies are checked up front, because they are used only later, when
            // DisplayWindow runs.
            if (mainWindowService == null)
                throw new ArgumentNullException("mainWindowService");

            if (guiCreator == null)
                throw new ArgumentNullException("guiCreator");

            this.mainWindowService = mainWindowService;
            this.guiCreator = guiCreator;
        }

        public void DisplayWindow()
        {
            IWindowController controller = guiCreator.CreateWindow<ICatalogCreatorView, CatalogCreatorPresenter, IWindowController>(mainWindowService.MainView);
            // DisplayWindow returns nothing, so the caller gets no result back from the window.
            controller.ShowView();
        }
    }
}
