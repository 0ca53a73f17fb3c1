using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs
{
    /// <summary>
    /// The disk that was removed from its catalog.
    /// </summary>
    public class DiskDeletedEventArgs : EventArgs
    {
        private readonly AzzDisk disk;

        public DiskDeletedEventArgs(AzzDisk disk)
        {
            this.disk = disk;
        }

        public AzzDisk Disk
        {
            get { return disk; }
        }
    }
}
