/*
 * Options panel for two main-window file-list settings, alternate rows and grid lines. Each is
 * copied from configuration into a view checkbox on populate and back on save.
 */
using System;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class UiOptionsPanelPresenter : OptionsPanelPresenterBase<IUiOptionsPanelView>, IUiOptionsPanelController
    {
        private readonly IConfigurationManager configurationManager;

        public UiOptionsPanelPresenter(IConfigurationManager configurationManager)
        {
            if (configurationManager == null) throw new ArgumentNullException("configurationManager");
            this.configurationManager = configurationManager;
        }

        protected override void PopulateViewWithData()
        {
            view.IsUseAlternateRowsChecked = configurationManager.CalmedorConfig.UI.MainWindow.FileLists.UseAlternateRows;
            view.IsDisplayGridLinesChecked = configurationManager.CalmedorConfig.UI.MainWindow.FileLists.DisplayGridLines;
        }

        /// <summary>
        /// Both values are written on every save, whether or not the user toggled them.
        /// </summary>
        protected override void SaveModifiedData()
        {
            configurationManager.CalmedorConfig.UI.MainWindow.FileLists.UseAlternateRows = view.IsUseAlternateRowsChecked;
            configurationManager.CalmedorConfig.UI.MainWindow.FileLists.DisplayGridLines = view.IsDisplayGridLinesChecked;
        }

        /// <summary>
        /// Clearing unchecks both boxes without touching the configuration.
        /// </summary>
        protected override void ClearDataFromView()
        {
            view.IsUseAlternateRowsChecked = false;
            view.IsDisplayGridLinesChecked = false;
        }

        /// <summary>
        /// Checkbox changes while IsInitializing is true raise no OnDataChanged call; this handler
        /// and the next differ only in name.
        /// </summary>
        public void UseAlternateRowsWasChecked()
        {
            if (IsInitializing)
                return;

            OnDataChanged(EventArgs.Empty);
        }

        public void DisplayGridLinesWasChecked()
        {
            if (IsInitializing)
                return;

            OnDataChanged(EventArgs.Empty);
        }
    }
}
