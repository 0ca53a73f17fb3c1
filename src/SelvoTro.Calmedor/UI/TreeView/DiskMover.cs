using System;
using System.Collections.Generic;
using SelvoTro.Calmedor.CatalogTreeModel;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.TreeView
{
    /// <summary>
    /// Moves dropped disks to a catalog, in the catalogs and in the tree. Each move can be
    /// cancelled through DiskMoving.
    /// </summary>
    internal class DiskMover
    {
        public event EventHandler<DiskMovingEventArgs> DiskMoving;

        public event EventHandler<DiskMovedEventArgs> DiskMoved;

        /// <summary>
        /// An index of -1 appends the disks to the destination catalog.
        /// </summary>
        public void MoveDiskNodes(IEnumerable<AzzDiskNode> nodes, AzzCatalogNode destination, int index)
        {
            foreach (AzzDiskNode diskNode in nodes)
            {
                var sourceNode = (AzzCatalogNode)diskNode.Parent;
                AzzDisk disk = diskNode.Disk;

                var movingArgs = new DiskMovingEventArgs(disk, sourceNode.Catalog, destination.Catalog);
                if (DiskMoving != null)
                    DiskMoving(this, movingArgs);
                if (movingArgs.Cancel)
                    continue;

                int oldIndex = sourceNode.Nodes.IndexOf(diskNode);
                sourceNode.Nodes.RemoveAt(oldIndex);
                sourceNode.Catalog.Catalog.RemoveDisk(disk);
                destination.Catalog.Catalog.AddDisk(disk);

                if (index < 0)
                {
                    destination.Nodes.Add(diskNode);
                }
                else
                {
                    // Removing the node from above the drop point in the same catalog shifts it.
                    if (sourceNode == destination && oldIndex < index)
                        index--;
                    destination.Nodes.Insert(index, diskNode);
                    index++;
                }

                if (DiskMoved != null)
                    DiskMoved(this, new DiskMovedEventArgs(disk, sourceNode.Catalog, destination.Catalog));
            }
        }
    }
}
