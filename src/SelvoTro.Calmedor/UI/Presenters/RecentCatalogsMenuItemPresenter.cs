/*
 * Shows the recently used catalogs from the configuration as a submenu and reopens the one the
 * user picks. The list is rebuilt when the view is assigned and again on every RecentCatalogAdded
 * event, which the constructor subscribes to. A click resolves the stored gate name against the
 * loaded gates and opens the stored location through that gate. A name that yields no loaded gate
 * produces an error message naming both the location and the gate.
 */
using System;
using System.Linq;
using System.Text;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Mvp.ChildrenItem;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class RecentCatalogsMenuItemPresenter : ChildrenMenuItemPresenter<IChildrenMenuItemView>
    {
        private readonly IConfigurationManager configurationManager;
        private readonly ILoadedGates loadedGates;
        private readonly ICatalogOpener catalogOpener;

        public RecentCatalogsMenuItemPresenter(IMessagesService messagesService, IStatusService statusService, IConfigurationManager configurationManager, ILoadedGates loadedGates, ICatalogOpener catalogOpener)
            : base(messagesService, statusService)
        {
            if (configurationManager == null) throw new ArgumentNullException("configurationManager");
            if (loadedGates == null) throw new ArgumentNullException("loadedGates");
            if (catalogOpener == null) throw new ArgumentNullException("catalogOpener");

            this.configurationManager = configurationManager;
            this.loadedGates = loadedGates;
            this.catalogOpener = catalogOpener;

            configurationManager.RecentCatalogAdded += HandleRecentCatalogAdded;
        }

        /// <summary>
        /// Exceptions are displayed rather than rethrown, so a failed refresh does not reach the
        /// configuration manager that raised the event.
        /// </summary>
        private void HandleRecentCatalogAdded(object sender, EventArgs e)
        {
            try
            {
                RefreshDisplayedChildren();
            }
            catch (Exception exception)
            {
                MessagesService.DisplayError(exception);
            }
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            RefreshDisplayedChildren();

            base.OnViewAssigned(e);
        }

        public override void ChildClicked(MenuItemModel item)
        {
            try
            {
                var recentCatalog = item.Value as CatalogStorageInfo;
                if (recentCatalog == null)
                    return;

                var gate = loadedGates[recentCatalog.GateName];
                if (gate != null)
                {
                    catalogOpener.OpenCatalog(gate, recentCatalog.Location);
                }
                else
                {
                    // The format receives the location as its first argument and the gate name as
                    // its second.
                    var message = string.Format(Resources.RecentCatalogsMenuItem_Error_UnknownGate, recentCatalog.Location, recentCatalog.GateName);
                    MessagesService.DisplayErrorMessage(message);
                }
            }
            catch (CatalogAlreadyOpenedException exception)
            {
                // A catalog that is already open is reported as a plain message, not as an error.
                MessagesService.DisplayMessage(exception.Message);
            }
            catch (Exception exception)
            {
                MessagesService.DisplayError(exception);
            }

            // Reached also after a caught exception, so the base handling runs unless the item
            // holds no catalog.
            base.ChildClicked(item);
        }

        private void RefreshDisplayedChildren()
        {
            // Select's index overload numbers entries from zero, in the order GetRecentCatalogs
            // returns them, and that index feeds the menu text.
            var displayedRecentCatalogs =
                configurationManager.GetRecentCatalogs().Select(
                    (x, index) => new MenuItemModel
                                      {
                                          Text = CreateTextForMenuItem(x, index),
                                          Value = x
                                      });

            view.ClearChildren();
            view.AddChildren(displayedRecentCatalogs);
        }

        /// <summary>
        /// Builds "index location", prefixing "&amp;" only for single-digit indices. For example,
        /// index 3 with location L gives "&amp;3 L", while index 12 gives "12 L". The first entry,
        /// index 0, shows as "&amp;0 L".
        /// </summary>
        private static string CreateTextForMenuItem(CatalogStorageInfo catalogStorageInfo, int index)
        {
            var builder = new StringBuilder();

            if (index < 10)
                builder.Append("&");

            builder.Append(index);
            builder.Append(" ");
            builder.Append(catalogStorageInfo.Location);

            return builder.ToString();
        }
    }
}
