/*
 * Keeps the open-catalog menu item's text naming the loaded gates' default gate. RefreshText uses
 * the long text with the gate's name when a default gate exists, and the short text otherwise. It
 * runs once when the view is assigned and again on every DefaultGateChanged event.
 */
using System;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class CatalogOpenMenuItemPresenter : CommandedItemPresenter<ICommandedItemView>
    {
        private readonly ILoadedGates loadedGates;

        public CatalogOpenMenuItemPresenter(IMessagesService messagesService, IStatusService statusService, ILoadedGates loadedGates)
            : base(messagesService, statusService)
        {
            if (loadedGates == null) throw new ArgumentNullException("loadedGates");

            this.loadedGates = loadedGates;
        }

        /// <summary>
        /// The text is set before subscribing, so the item shows the correct label straight away
        /// rather than after the first change.
        /// </summary>
        protected override void OnViewAssigned(EventArgs e)
        {
            RefreshText();

            loadedGates.DefaultGateChanged += HandleDefaultGateChanged;

            base.OnViewAssigned(e);
        }

        private void HandleDefaultGateChanged(object sender, EventArgs e)
        {
            RefreshText();
        }

        private void RefreshText()
        {
            if (loadedGates.DefaultGate != null)
                view.Text = string.Format(Resources.OpenMenuItem_LongText, loadedGates.DefaultGate.Name);
            else
                view.Text = Resources.OpenMenuItem_ShortText;
        }
    }
}
