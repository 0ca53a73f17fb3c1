/*
 * Mirrors two pieces of application state into a status bar view: the status service's text and a
 * formatted line naming the default gate. ViewLoaded must run after the view is assigned, because
 * it both subscribes the two handlers and writes the initial values. After that, each handler
 * rewrites only its own view property when its event fires.
 */
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using System;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class CalmedorStatusBarPresenter : PresenterBase<ICalmedorStatusBarView>
    {
        private readonly IStatusService statusService;
        private readonly ILoadedGates loadedGates;

        public CalmedorStatusBarPresenter(IStatusService statusService, ILoadedGates loadedGates)
        {
            if (statusService == null) throw new ArgumentNullException("statusService");
            if (loadedGates == null) throw new ArgumentNullException("loadedGates");

            this.statusService = statusService;
            this.loadedGates = loadedGates;
        }

        private void HandleStatusChanged(object sender, EventArgs e)
        {
            view.StatusText = statusService.StatusText;
        }

        /// <summary>
        /// Recomputes the whole default-gate line, including the case where no gate is set.
        /// </summary>
        private void HandleDefaultGateChanged(object sender, EventArgs e)
        {
            view.StatusDefaultGateName = FormatDefaultGateStatusText();
        }

        public void ViewLoaded()
        {
            statusService.StatusChanged += HandleStatusChanged;
            loadedGates.DefaultGateChanged += HandleDefaultGateChanged;

            // Sets both texts immediately, since the change events fire only on later changes.
            view.StatusText = statusService.StatusText;
            view.StatusDefaultGateName = FormatDefaultGateStatusText();
        }

        /// <summary>
        /// With no default gate, the placeholder resource stands in for the name, so the info
        /// format is filled in either way.
        /// </summary>
        private string FormatDefaultGateStatusText()
        {
            string gateName = loadedGates.DefaultGate == null
                                   ? Resources.Status_NoGateName
                                   : loadedGates.DefaultGate.Name;

            return string.Format(Resources.Status_DefaultGateInfo, gateName);
        }
    }
}
