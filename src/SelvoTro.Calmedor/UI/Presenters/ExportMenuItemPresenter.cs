/*
 * Fills an export submenu with one child per export gate and exports the current catalog through
 * the gate the user picks. The constructor subscribes to the current-item event, whose handler
 * empties the submenu while no catalog is current and rebuilds it otherwise. Assigning the view
 * also builds the list. Clicks repeat the current-catalog check, so a gate chosen while nothing is
 * current yields a message instead of an export.
 */
using System;
using System.Linq;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Zaz.Gates;
using SelvoTro.Calmedor.UI.Mvp.ChildrenItem;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class ExportMenuItemPresenter : ChildrenMenuItemPresenter<IChildrenMenuItemView>
    {
        private readonly ILoadedGates loadedGates;
        private readonly ICatalogSaver catalogSaver;
        private readonly ICurrentItemService currentItemService;

        public ExportMenuItemPresenter(IMessagesService messagesService, IStatusService statusService, ILoadedGates loadedGates, ICatalogSaver catalogSaver, ICurrentItemService currentItemService)
            : base(messagesService, statusService)
        {
            if (loadedGates == null) throw new ArgumentNullException("loadedGates");
            if (catalogSaver == null) throw new ArgumentNullException("catalogSaver");
            if (currentItemService == null) throw new ArgumentNullException("currentItemService");

            this.loadedGates = loadedGates;
            this.catalogSaver = catalogSaver;
            this.currentItemService = currentItemService;

            currentItemService.CurrentCalmedorItemChanged += HandleCurrentCalmedorItemChanged;
        }

        /// <summary>
        /// Errors are shown to the user and not rethrown, so a failure while clearing or rebuilding
        /// the menu does not escape back to the service that raised the event.
        /// </summary>
        private void HandleCurrentCalmedorItemChanged(object sender, EventArgs e)
        {
            try
            {
                if (currentItemService.CurrentCatalog == null)
                    ClearDisplayedItems();
                else
                    RefreshDisplayedItems();
            }
            catch (Exception exception)
            {
                MessagesService.DisplayError(exception);
            }
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            RefreshDisplayedItems();

            base.OnViewAssigned(e);
        }

        /// <summary>
        /// Items whose Value is not a gate are ignored. base.ChildClicked runs in every case,
        /// including after an error has been displayed.
        /// </summary>
        public override void ChildClicked(MenuItemModel item)
        {
            try
            {
                var selectedGate = item.Value as IGate;
                if (selectedGate != null)
                {
                    var catalog = currentItemService.CurrentCatalog;
                    if (catalog != null)
                    {
                        catalogSaver.Export(catalog, selectedGate);
                    }
                    else
                    {
                        MessagesService.DisplayMessage(Resources.Error_NoCatalogSelected);
                    }
                }
            }
            catch (Exception exception)
            {
                MessagesService.DisplayError(exception);
            }

            base.ChildClicked(item);
        }

        private void ClearDisplayedItems()
        {
            view.ClearChildren();
        }

        private void RefreshDisplayedItems()
        {
            // Each child shows the gate's Name and keeps the gate itself as Value, which
            // ChildClicked casts back to IGate. The Select projection is deferred until the
            // sequence is enumerated.
            var displayedItems = loadedGates.GetExportGates().Select(x => new MenuItemModel { Text = x.Name, Value = x });

            view.ClearChildren();
            view.AddChildren(displayedItems);
        }
    }
}
