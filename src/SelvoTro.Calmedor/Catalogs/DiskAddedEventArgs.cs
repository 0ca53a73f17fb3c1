using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs
{
    /// <summary>
    /// The disk that was added and the catalog that holds it now.
    /// </summary>
    public class DiskAddedEventArgs : EventArgs
    {
        private readonly AzzDisk disk;
        private readonly CatalogBox parentCatalog;

        public DiskAddedEventArgs(AzzDisk disk, CatalogBox parentCatalog)
        {
            this.disk = disk;
            this.parentCatalog = parentCatalog;
        }

        public AzzDisk Disk
        {
            get { return disk; }
        }

        public CatalogBox ParentCatalog
        {
            get { return parentCatalog; }
        }
    }
}
