/*
 * Loads the licence text from disk each time ShowDialogView is called, just before showing the
 * dialog. When the file is missing, an error message is shown instead and no window opens.
 */
using System;
using System.IO;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Shows the licence text from License.txt in the program's folder, in a dialog.
    /// </summary>
    internal class LicensePresenter : WindowPresenterBase<ILicenseView>, ILicenseController
    {
        private const string LicenseFileName = "License.txt";

        private readonly IApplicationService applicationService;

        public LicensePresenter(IMessagesService messagesService, IApplicationService applicationService)
            : base(messagesService)
        {
            if (applicationService == null)
                throw new ArgumentNullException("applicationService");

            this.applicationService = applicationService;
        }

        public override void ShowDialogView()
        {
            // Built from the application's location, so the result does not depend on the current
            // directory.
            string path = Path.Combine(applicationService.GetApplicationLocation(), LicenseFileName);
            if (!File.Exists(path))
            {
                messagesService.DisplayErrorMessage(Resources.LicenseWindow_Error_FileMissing);
                return;
            }

            // Exceptions from reading the file are not caught here and reach the caller.
            view.LicenseText = File.ReadAllText(path);
            base.ShowDialogView();
        }
    }
}
