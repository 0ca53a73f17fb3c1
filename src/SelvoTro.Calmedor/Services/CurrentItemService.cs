using System;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Services
{
    /// <summary>
    /// The opened item (whose children are listed) and the selected item. Opening an item selects
    /// it; selecting an item of another container opens that container. Both are cleared when their
    /// catalog is closed or their disk deleted.
    /// </summary>
    internal class CurrentItemService : ICurrentItemService
    {
        private readonly IOpenedCatalogs openedCatalogs;
        private AzzItemBase openedItem;
        private AzzItemBase selectedItem;

        public event EventHandler CurrentCalmedorItemChanged;

        public CurrentItemService(IOpenedCatalogs openedCatalogs, IDisksManager disksManager)
        {
            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");
            if (disksManager == null)
                throw new ArgumentNullException("disksManager");

            this.openedCatalogs = openedCatalogs;

            openedCatalogs.CatalogRemoved += (sender, e) => ClearItemsWithin(e.Catalog.Catalog);
            disksManager.DiskDeleted += (sender, e) => ClearItemsWithin(e.Disk);
        }

        public CatalogBox CurrentCatalog
        {
            get
            {
                AzzItemBase item = selectedItem ?? openedItem;
                while (item != null && !(item is AzzCatalog))
                    item = item.ParentCalmedorItem;

                return item == null ? null : openedCatalogs.GetCatalogBox((AzzCatalog)item);
            }
        }

        /// <summary>
        /// Raises the event on every set, even of the same item.
        /// </summary>
        public AzzItemBase OpenedItem
        {
            get { return openedItem; }
            set
            {
                openedItem = value;
                selectedItem = value;
                OnCurrentCalmedorItemChanged();
            }
        }

        public AzzItemBase SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;

                // The root directory is not a level of its own: its children are listed under the disk.
                AzzItemBase container = value == null ? null : value.ParentCalmedorItem;
                if (container is AzzRootDirectory)
                    container = container.ParentCalmedorItem;
                if (container != null && container != openedItem && value != openedItem)
                    openedItem = container;

                OnCurrentCalmedorItemChanged();
            }
        }

        private void ClearItemsWithin(AzzItemBase removedItem)
        {
            if (!IsWithin(openedItem, removedItem) && !IsWithin(selectedItem, removedItem))
                return;

            openedItem = null;
            selectedItem = null;
            OnCurrentCalmedorItemChanged();
        }

        private static bool IsWithin(AzzItemBase item, AzzItemBase removedItem)
        {
            for (; item != null; item = item.ParentCalmedorItem)
                if (item == removedItem)
                    return true;

            return false;
        }

        private void OnCurrentCalmedorItemChanged()
        {
            EventHandler handler = CurrentCalmedorItemChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
