/*
 * Fills the about dialog from the application service once, when the view is assigned: the name as
 * it is, and the current version through a resource format string. Every show request opens it
 * modally.
 */
using System;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Shows the program's name and version in a dialog.
    /// </summary>
    internal class AboutPresenter : WindowPresenterBase<IAboutView>
    {
        private readonly IApplicationService applicationService;

        public AboutPresenter(IMessagesService messagesService, IApplicationService applicationService)
            : base(messagesService)
        {
            if (applicationService == null)
                throw new ArgumentNullException("applicationService");

            this.applicationService = applicationService;
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            view.ApplicationName = applicationService.GetApplicationName();
            // The version object goes into string.Format, so its ToString decides the text that
            // fills the resource's placeholder.
            view.VersionText = string.Format(Resources.AboutWindow_VersionText, applicationService.GetCurrentVersion());

            base.OnViewAssigned(e);
        }

        /// <summary>
        /// Overrides the plain show, so a non-modal request still opens a dialog.
        /// </summary>
        public override void ShowView()
        {
            view.ShowDialogView();
        }
    }
}
