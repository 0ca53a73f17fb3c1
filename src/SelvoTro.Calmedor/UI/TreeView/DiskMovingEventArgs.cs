/*
 * Carries the same disk, source and destination CatalogBox values as DiskMovedEventArgs, but
 * derives from CancelEventArgs so that a handler can set Cancel to veto the move.
 */
using System.ComponentModel;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.TreeView
{
    internal class DiskMovingEventArgs : CancelEventArgs
    {
        private readonly AzzDisk disk;
        private readonly CatalogBox sourceCatalog;
        private readonly CatalogBox destinationCatalog;

        public AzzDisk Disk
        {
            get { return disk; }
        }

        public CatalogBox SourceCatalog
        {
            get { return sourceCatalog; }
        }

        public CatalogBox DestinationCatalog
        {
            get { return destinationCatalog; }
        }

        /// <summary>
        /// Cancel starts out false from the base class; the three values are stored as given,
        /// without checks.
        /// </summary>
        public DiskMovingEventArgs(AzzDisk disk, CatalogBox sourceCatalog, CatalogBox destinationCatalog)
        {
            this.disk = disk;
            this.sourceCatalog = sourceCatalog;
            this.destinationCatalog = destinationCatalog;
        }
    }
}
