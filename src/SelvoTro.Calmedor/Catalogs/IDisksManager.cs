/*
 * Declares adding a disk under a parent catalog box and removing a disk, with a matching event for
 * each.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs
{
    public interface IDisksManager
    {
        event EventHandler<DiskAddedEventArgs> DiskAdded;
        event EventHandler<DiskDeletedEventArgs> DiskDeleted;

        void AddDisk(AzzDisk disk, CatalogBox parentCatalog);
        void RemoveDisk(AzzDisk disk);
    }
}
