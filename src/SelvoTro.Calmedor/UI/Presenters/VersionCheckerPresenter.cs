/*
 * Subscribes to the shared version checker when its window is shown and unsubscribes when the
 * window closes, so later completions stop reaching this presenter. Every status reaches the view
 * through DisplayResult, which picks one of three texts. Results coming from the checker's event
 * are first marshalled through the UI dispatcher.
 */
using System;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.Versioning;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Shows the running version and what the version check found. A check that already succeeded
    /// is shown at once; otherwise one is started. Its completion may arrive on another thread.
    /// </summary>
    internal class VersionCheckerPresenter : WindowPresenterBase<IVersionCheckerView>
    {
        private readonly ICalmedorVersionChecker versionChecker;
        private readonly IApplicationService applicationService;
        private readonly IUiDispatcher uiDispatcher;

        public VersionCheckerPresenter(IMessagesService messagesService, ICalmedorVersionChecker versionChecker,
            IApplicationService applicationService, IUiDispatcher uiDispatcher)
            : base(messagesService)
        {
            if (versionChecker == null)
                throw new ArgumentNullException("versionChecker");
            if (applicationService == null)
                throw new ArgumentNullException("applicationService");
            if (uiDispatcher == null)
                throw new ArgumentNullException("uiDispatcher");

            this.versionChecker = versionChecker;
            this.applicationService = applicationService;
            this.uiDispatcher = uiDispatcher;
        }

        public void ViewShown()
        {
            try
            {
                view.CurrentVersion = applicationService.GetCurrentVersion().ToString();
                // Subscribed before deciding, so a check already running when the window opens
                // also reports here.
                versionChecker.CheckCompleted += HandleCheckCompleted;

                // A failed check is run again rather than shown, so opening the window retries.
                if (versionChecker.LastCheckingResult != null && versionChecker.LastCheckingResult.Error == null && !versionChecker.IsBusy)
                {
                    DisplayResult(versionChecker.LastCheckingResult);
                    return;
                }

                // Reached when there is no result yet, the last result has an error, or the
                // checker is busy; only an idle checker with an error-free result is shown
                // directly.
                view.StatusText = Resources.VersionCheckerWindow_Status_Checking;
                versionChecker.CheckAsync();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public override void ViewWasClosed()
        {
            // Unsubscribing before the base raises ViewClosed stops later completions from being
            // sent to this window's view.
            versionChecker.CheckCompleted -= HandleCheckCompleted;
            base.ViewWasClosed();
        }

        private void HandleCheckCompleted(object sender, CheckCompletedEventArgs e)
        {
            // The lambda captures e and reads its Result when the dispatched call runs.
            uiDispatcher.Dispatch(() => DisplayResult(e.Result));
        }

        private void DisplayResult(VersionCheckingResult result)
        {
            // An error wins over the other cases; otherwise the new-version text is filled with
            // the latest version and its download address.
            if (result.Error != null)
                view.StatusText = string.Format(Resources.VersionCheckerWindow_Status_Error, result.Error.Message);
            else if (result.IsNewVersionAvailable)
                view.StatusText = string.Format(Resources.VersionCheckerWindow_Status_NewVersion, result.LatestVersion.Version, result.LatestVersion.DownloadUri);
            else
                view.StatusText = Resources.VersionCheckerWindow_Status_UpToDate;
        }
    }
}
