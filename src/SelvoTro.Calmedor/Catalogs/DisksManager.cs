/*
 * Puts a disk into an open catalog or takes one out, then raises DiskAdded or DiskDeleted on the
 * caller's thread. The event fires only after the change is made, so if the change throws, no
 * event is raised.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs
{
    /// <summary>
    /// Adds disks to and removes them from the open catalogs, and tells the program about it.
    /// </summary>
    internal class DisksManager : IDisksManager
    {
        public event EventHandler<DiskAddedEventArgs> DiskAdded;
        public event EventHandler<DiskDeletedEventArgs> DiskDeleted;

        public void AddDisk(AzzDisk disk, CatalogBox parentCatalog)
        {
            if (disk == null)
                throw new ArgumentNullException("disk");
            if (parentCatalog == null)
                throw new ArgumentNullException("parentCatalog");

            // The disk goes into the box's catalog, but the event carries the box itself, so
            // handlers get the open catalog as the program holds it.
            parentCatalog.Catalog.AddDisk(disk);

            EventHandler<DiskAddedEventArgs> handler = DiskAdded;
            if (handler != null)
                handler(this, new DiskAddedEventArgs(disk, parentCatalog));
        }

        public void RemoveDisk(AzzDisk disk)
        {
            if (disk == null)
                throw new ArgumentNullException("disk");

            // A disk with no parent catalog is not removed from anything, yet DiskDeleted is still
            // raised for it.
            if (disk.ParentCatalog != null)
                disk.ParentCatalog.RemoveDisk(disk);

            EventHandler<DiskDeletedEventArgs> handler = DiskDeleted;
            if (handler != null)
                handler(this, new DiskDeletedEventArgs(disk));
        }
    }
}
