/*
 * Exposes the current catalog as read-only, the opened and selected items as settable, and an
 * event for changes to the current item.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Services
{
    public interface ICurrentItemService
    {
        CatalogBox CurrentCatalog { get; }
        AzzItemBase OpenedItem { get; set; }
        AzzItemBase SelectedItem { get; set; }

        event EventHandler CurrentCalmedorItemChanged;
    }
}
