/*
 * Builds the tree nodes for a catalog, its disks and their directory subtrees, and records which
 * node was made for each model item so the tree model can look nodes up by item. Building a
 * catalog walks its disks, building a disk walks the subdirectories of its root directory, and
 * building a directory calls itself for each subdirectory. Each disk and directory node is
 * attached to its parent's Nodes and then indexed, before its children are built.
 */
using SelvoTro.Calmedor.Zaz.CatalogModel;
using System.Collections.Generic;

namespace SelvoTro.Calmedor.CatalogTreeModel
{
    class AzzNodeIndexer : Dictionary<AzzItemBase, AzzNode>
    {
        public AzzCatalogNode CreateNode(CatalogBox catalogBox)
        {
            AzzCatalogNode result = new AzzCatalogNode(catalogBox);

            // Dictionary.Add throws if this catalog is already a key, so a second add fails before
            // any disk node is built.
            Add(catalogBox.Catalog, result);

            foreach (AzzDisk disk in catalogBox.Catalog)
            {
                CreateNode(disk, result);
            }

            return result;
        }

        public AzzDiskNode CreateNode(AzzDisk disk, AzzCatalogNode parentNode)
        {
            AzzDiskNode result = new AzzDiskNode(disk);

            parentNode.Nodes.Add(result);
            Add(disk, result);

            // A disk without a root directory gets a childless node. The root directory itself
            // never gets a node; only its subdirectories do.
            if (disk.RootDirectory != null)
            {
                IEnumerator<AzzDirectory> subDirIt = disk.RootDirectory.GetDirsEnumerator();
                while (subDirIt.MoveNext())
                {
                    CreateNode(subDirIt.Current, result);
                }
            }

            return result;
        }

        /// <summary>
        /// Directory nodes are built only here, so everything under a disk is indexed through this
        /// recursion.
        /// </summary>
        private AzzDirectoryNode CreateNode(AzzDirectory directory, AzzNode parentNode)
        {
            AzzDirectoryNode result = new AzzDirectoryNode(directory);

            parentNode.Nodes.Add(result);
            Add(directory, result);

            IEnumerator<AzzDirectory> subDirIt = directory.GetDirsEnumerator();
            while (subDirIt.MoveNext())
            {
                CreateNode(subDirIt.Current, result);
            }

            return result;
        }

        /// <summary>
        /// Removes the keys of the node and of every node below it.
        /// </summary>
        public void RemoveNode(AzzNode node)
        {
            // This only drops keys. The node stays in its parent's Nodes, and its children are
            // still attached, which is how the recursion finds them.
            Remove(node.AzzItem);
            foreach (AzzNode child in node.Nodes)
                RemoveNode(child);
        }
    }
}
