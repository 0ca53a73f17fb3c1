/*
 * Options panel for whether updates are checked at startup: the view's checkbox mirrors
 * Update.CheckAtStartup, filled on populate and written back on save.
 */
using System;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class UpdateOptionsPanelPresenter : OptionsPanelPresenterBase<IUpdateOptionsPanelView>, IUpdateOptionsPanelController
    {
        private readonly IConfigurationManager configurationManager;

        public UpdateOptionsPanelPresenter(IConfigurationManager configurationManager)
        {
            if (configurationManager == null) throw new ArgumentNullException("configurationManager");
            this.configurationManager = configurationManager;
        }

        protected override void PopulateViewWithData()
        {
            view.IsAutoCheckForUpdatesChecked = configurationManager.CalmedorConfig.Update.CheckAtStartup;
        }

        /// <summary>
        /// The checkbox state is written even when unchanged.
        /// </summary>
        protected override void SaveModifiedData()
        {
            configurationManager.CalmedorConfig.Update.CheckAtStartup = view.IsAutoCheckForUpdatesChecked;
        }

        protected override void ClearDataFromView()
        {
            // Clearing unchecks the box and leaves the configured value as it was.
            view.IsAutoCheckForUpdatesChecked = false;
        }

        public void AutoCheckForUpdatesWasChecked()
        {
            // While IsInitializing is true the change is not reported.
            if (IsInitializing)
                return;

            OnDataChanged(EventArgs.Empty);
        }
    }
}
