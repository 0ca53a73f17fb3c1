/*
 * Keeps the save menu item's text naming the current catalog, taken from the current item service.
 * The text is recomputed when the view is assigned and on every current-item change. The long text
 * needs a catalog box, a catalog and a Location; if any of them is missing, the short text is
 * shown. Errors from an event-triggered refresh are shown through the messages service.
 */
using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class CatalogSaveMenuItemPresenter : CommandedItemPresenter<ICommandedItemView>
    {
        private readonly ICurrentItemService currentItemService;

        public CatalogSaveMenuItemPresenter(IMessagesService messagesService, IStatusService statusService, ICurrentItemService currentItemService)
            : base(messagesService, statusService)
        {
            if (currentItemService == null) throw new ArgumentNullException("currentItemService");
            this.currentItemService = currentItemService;
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            // This first refresh is not wrapped like the event handler's, so an exception here
            // reaches whoever assigns the view.
            RefreshText();

            currentItemService.CurrentCalmedorItemChanged += HandleCurrentCalmedorItemChanged;

            base.OnViewAssigned(e);
        }

        private void HandleCurrentCalmedorItemChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshText();
            }
            catch (Exception ex)
            {
                MessagesService.DisplayError(ex);
            }
        }

        /// <summary>
        /// For example, a box whose catalog is named "Photos" shows the short text while Location
        /// is null, and the long text with "Photos" once a Location is set.
        /// </summary>
        private void RefreshText()
        {
            CatalogBox catalogBox = currentItemService.CurrentCatalog;
            if (catalogBox == null || catalogBox.Catalog == null || catalogBox.Location == null)
            {
                view.Text = Resources.SaveMenuItem_ShortText;
                return;
            }

            view.Text = string.Format(Resources.SaveMenuItem_LongText, catalogBox.Catalog.Name);
        }
    }
}
