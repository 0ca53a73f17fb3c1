using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.Versioning
{
    /// <summary>
    /// Checks for a new version once and opens the update window only when one is found; a failed
    /// check stays silent.
    /// </summary>
    internal class VersionCheckerStarter : IVersionCheckerStarter
    {
        private readonly ICalmedorVersionChecker versionChecker;
        private readonly IVersionCheckerWindowBubble versionCheckerWindowBubble;
        private readonly IUiDispatcher uiDispatcher;

        public VersionCheckerStarter(ICalmedorVersionChecker versionChecker,
            IVersionCheckerWindowBubble versionCheckerWindowBubble, IUiDispatcher uiDispatcher)
        {
            if (versionChecker == null)
                throw new ArgumentNullException("versionChecker");
            if (versionCheckerWindowBubble == null)
                throw new ArgumentNullException("versionCheckerWindowBubble");
            if (uiDispatcher == null)
                throw new ArgumentNullException("uiDispatcher");

            this.versionChecker = versionChecker;
            this.versionCheckerWindowBubble = versionCheckerWindowBubble;
            this.uiDispatcher = uiDispatcher;
        }

        /// <summary>
        /// When a check is already running, CheckAsync returns false and the handler takes that
        /// check's result instead.
        /// </summary>
        public void StartCheckVersion()
        {
            versionChecker.CheckCompleted += versionCheckerCheckCompletedHandler;
            versionChecker.CheckAsync();
        }

        private void versionCheckerCheckCompletedHandler(object sender, CheckCompletedEventArgs e)
        {
            versionChecker.CheckCompleted -= versionCheckerCheckCompletedHandler;

            if (e.Result.IsNewVersionAvailable)
                uiDispatcher.Dispatch(() => versionCheckerWindowBubble.DisplayWindow());
        }
    }
}
