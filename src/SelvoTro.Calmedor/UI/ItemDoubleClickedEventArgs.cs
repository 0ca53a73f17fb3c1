/*
 * Event data carrying one AzzItemBase, stored unchanged at construction and exposed only through
 * the read-only Item property.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI
{
    internal class ItemDoubleClickedEventArgs : EventArgs
    {
        private readonly AzzItemBase item;
        public AzzItemBase Item
        {
            get { return item; }
        }

        public ItemDoubleClickedEventArgs(AzzItemBase item)
        {
            this.item = item;
        }
    }
}
