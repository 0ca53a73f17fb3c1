/*
 * Shows the license window as a dialog over the main view. Each call creates a new view, presenter
 * and controller, and nothing is kept between calls.
 */
using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Bubbles
{
    internal class LicenseWindowBubble : IBubble
    {
        private readonly IMainWindowService mainWindowService;
        private readonly IGuiCreator guiCreator;

        public LicenseWindowBubble(IMainWindowService mainWindowService, IGuiCreator guiCreator)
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
            ILicenseController licenseController = guiCreator.CreateWindow<ILicenseView, LicensePresenter, ILicenseController>(mainWindowService.MainView);
            // ShowDialogView is used here instead of the ShowView call that the other bubbles
            // make.
            licenseController.ShowDialogView();
        }
    }
}
