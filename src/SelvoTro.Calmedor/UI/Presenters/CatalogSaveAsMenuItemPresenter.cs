/*
 * Keeps the save-as menu item's text naming the catalog reported by the current item service. The
 * text is recomputed when the view is assigned and on every current-item change. The long text
 * needs both a current catalog box and a catalog inside it; without either, the short text is
 * shown. Errors from an event-triggered refresh are shown through the messages service, but the
 * first refresh runs outside that handler.
 */
using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class CatalogSaveAsMenuItemPresenter : CommandedItemPresenter<ICommandedItemView>
    {
        private readonly ICurrentItemService currentItemService;

        public CatalogSaveAsMenuItemPresenter(IMessagesService messagesService, IStatusService statusService, ICurrentItemService currentItemService)
            : base(messagesService, statusService)
        {
            if (currentItemService == null) throw new ArgumentNullException("currentItemService");
            this.currentItemService = currentItemService;
        }

        protected override void OnViewAssigned(EventArgs e)
        {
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
        /// Unlike CatalogSaveMenuItemPresenter, a null Location still gives the long text, for
        /// example with "Photos" as the catalog name.
        /// </summary>
        private void RefreshText()
        {
            CatalogBox catalogBox = currentItemService.CurrentCatalog;
            if (catalogBox == null || catalogBox.Catalog == null)
            {
                view.Text = Resources.SaveAsMenuItem_ShortText;
                return;
            }

            view.Text = string.Format(Resources.SaveAsMenuItem_LongText, catalogBox.Catalog.Name);
        }
    }
}
