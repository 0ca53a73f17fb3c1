/*
 * Holds the disk and the source and destination CatalogBox values passed to its constructor,
 * exposing them through read-only properties; unlike DiskMovingEventArgs it has no Cancel flag.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.TreeView
{
    internal class DiskMovedEventArgs : EventArgs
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
        /// Arguments are stored as given, with no null checks.
        /// </summary>
        public DiskMovedEventArgs(AzzDisk disk, CatalogBox sourceCatalog, CatalogBox destinationCatalog)
        {
            this.disk = disk;
            this.sourceCatalog = sourceCatalog;
            this.destinationCatalog = destinationCatalog;
        }
    }
}
