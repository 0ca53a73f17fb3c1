/*
 * Options panel for the default gate. It fills the view with every loaded gate and the current
 * default, and shows the selected gate's name as the selection changes. On save it makes the
 * selection the loaded default and writes its name into the configuration. Selection changes made
 * while IsInitializing is true raise no OnDataChanged call.
 */
using System;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class GatesOptionsPanelPresenter : OptionsPanelPresenterBase<IGatesOptionsPanelView>, IGatesOptionsPanelController
    {
        private readonly IConfigurationManager configurationManager;
        private readonly ILoadedGates loadedGates;

        public GatesOptionsPanelPresenter(IConfigurationManager configurationManager, ILoadedGates loadedGates)
        {
            if (configurationManager == null) throw new ArgumentNullException("configurationManager");
            if (loadedGates == null) throw new ArgumentNullException("loadedGates");

            this.configurationManager = configurationManager;
            this.loadedGates = loadedGates;
        }

        protected override void PopulateViewWithData()
        {
            view.Gates = loadedGates.GetAllGates();
            view.SelectedGate = loadedGates.DefaultGate;
            // With no default gate loaded, the name box shows an empty string.
            view.DefaultGateName = loadedGates.DefaultGate != null ? loadedGates.DefaultGate.Name : string.Empty;
        }

        protected override void SaveModifiedData()
        {
            IGate gate = view.SelectedGate;
            // Saving with nothing selected leaves both the loaded default and the configured gate
            // name unchanged.
            if (gate == null)
                return;

            loadedGates.DefaultGate = gate;
            // The name is read back from loadedGates after the assignment, not from the view.
            configurationManager.CalmedorConfig.Gates.DefaultGate = loadedGates.DefaultGate.Name;
        }

        protected override void ClearDataFromView()
        {
            view.DefaultGateName = string.Empty;
            view.SelectedGate = null;
        }

        public void SelectedIndexWasChanged()
        {
            if (IsInitializing)
                return;

            IGate gate = view.SelectedGate;
            view.DefaultGateName = gate != null ? gate.Name : string.Empty;

            OnDataChanged(EventArgs.Empty);
        }
    }
}
