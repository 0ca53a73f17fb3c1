/*
 * Options panel for how many recently opened catalogs the configuration keeps: the view shows
 * RecentCatalogs.MaxCount, and save writes the view's count back. Count changes made while
 * IsInitializing is true raise no OnDataChanged call.
 */
using System;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class RecentCatalogsOptionsPanelPresenter : OptionsPanelPresenterBase<IRecentCatalogsOptionsPanelView>, IRecentCatalogsOptionsPanelController
    {
        private readonly IConfigurationManager configurationManager;

        public RecentCatalogsOptionsPanelPresenter(IConfigurationManager configurationManager)
        {
            if (configurationManager == null) throw new ArgumentNullException("configurationManager");
            this.configurationManager = configurationManager;
        }

        protected override void PopulateViewWithData()
        {
            view.RecentlyOpenedCount = configurationManager.CalmedorConfig.Catalogs.RecentCatalogs.MaxCount;
        }

        protected override void SaveModifiedData()
        {
            // The view's number is stored as is; no range check is made here.
            configurationManager.CalmedorConfig.Catalogs.RecentCatalogs.MaxCount = view.RecentlyOpenedCount;
        }

        protected override void ClearDataFromView()
        {
            // Clearing shows zero rather than the configured count.
            view.RecentlyOpenedCount = 0;
        }

        public void CountWasChanged()
        {
            if (IsInitializing)
                return;

            OnDataChanged(EventArgs.Empty);
        }
    }
}
