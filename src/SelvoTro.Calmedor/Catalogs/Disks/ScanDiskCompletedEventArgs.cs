using System;
using System.ComponentModel;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs.Disks
{
    /// <summary>
    /// The outcome of <see cref="DiskCreator.ScanDiskAsync"/>.
    /// </summary>
    public class ScanDiskCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly AzzDisk disk;

        public ScanDiskCompletedEventArgs(AzzDisk disk, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            this.disk = disk;
        }

        /// <summary>
        /// The scanned disk, without name and description. Reading it after a failed or cancelled
        /// scan throws, as for the framework's completed event args.
        /// </summary>
        public AzzDisk Disk
        {
            get
            {
                RaiseExceptionIfNecessary();
                return disk;
            }
        }
    }
}
