/*
 * Presents catalogs, their disks and their directories to a tree view as an ITreeModel, under an
 * invisible root whose children are the catalog nodes. AddCatalog and AddDisk build node subtrees
 * through a shared index that maps each catalog, disk or directory to its node. RemoveCatalog and
 * RemoveDisk detach a subtree and then drop its keys from that index. The view asks for children
 * and leaf state by path, and each path is checked to end in a node of this model. A catalog's
 * Changed event is subscribed while the catalog is in the tree and is forwarded as NodesChanged.
 */
using SelvoTro.Calmedor.Zaz.CatalogModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aga.Controls.Tree;

namespace SelvoTro.Calmedor.CatalogTreeModel
{
    public class AzzTreeModel : ITreeModel
    {
        private readonly AzzRootNode root;
        /// <summary>
        /// The root is not in this index, because its item is null.
        /// </summary>
        private readonly AzzNodeIndexer nodeList = new AzzNodeIndexer();

        public AzzNode Root
        {
            get { return root; }
        }
        public System.Collections.ObjectModel.Collection<AzzNode> Nodes
        {
            get { return root.Nodes; }
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        internal void OnNodesChanged(TreeModelEventArgs e)
        {
            if (NodesChanged != null)
                NodesChanged(this, e);
        }

        public event EventHandler<TreePathEventArgs> StructureChanged;

        public void OnStructureChanged(TreePathEventArgs e)
        {
            if (StructureChanged != null)
                StructureChanged(this, e);
        }

        public event EventHandler<TreeModelEventArgs> NodesInserted;
        /// <summary>
        /// Reports one insertion: the path to the parent, the child's index under it, and the node.
        /// Inserting at index 2 under a catalog node gives a one-node path and indices {2}.
        /// </summary>
        internal void OnNodeInserted(AzzNode parent, int index, AzzNode node)
        {
            if (NodesInserted != null)
            {
                TreePath path = GetPath(parent);
                int[] indices = new int[] { index };
                TreeModelEventArgs args = new TreeModelEventArgs(path, indices, new object[] { node });

                NodesInserted(this, args);
            }
        }

        public event EventHandler<TreeModelEventArgs> NodesRemoved;
        /// <summary>
        /// Builds the same single-node arguments as OnNodeInserted.
        /// </summary>
        internal void OnNodeRemoved(AzzNode parent, int index, AzzNode node)
        {
            if (NodesRemoved != null)
            {
                TreePath path = GetPath(parent);
                int[] indices = new int[] { index };
                TreeModelEventArgs args = new TreeModelEventArgs(path, indices, new object[] { node });

                NodesRemoved(this, args);
            }
        }

        public AzzTreeModel()
        {
            // Only the root's Model is set here. GetChildren and IsLeaf compare a node's Model
            // with this model to reject nodes from another model.
            root = new AzzRootNode {Model = this};
        }

        public TreePath GetPath(AzzNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            //If node is root, return empty path
            if (node == root)
                return TreePath.Empty;

            //Build stack of nodes from root to the node
            Stack<AzzNode> stack = new Stack<AzzNode>();
            // Nodes are pushed from the target up toward the root. For a directory under a disk
            // under a catalog, ToArray then yields catalog, disk, directory, and the root is left
            // out.
            while (node != root)
            {
                stack.Push(node);
                node = node.Parent;

                // If somewhere in the path to the root there is a null
                // it means that the node does not belong to this model.
                // (is a foreign node)
                if (node == null)
                    throw new ForeignNodeException();
            }

            //Create result path from stack
            return new TreePath(stack.ToArray());
        }

        /// <summary>
        /// This is an iterator, so the null and foreign-node checks run only when the result is
        /// first enumerated, not when GetChildren is called.
        /// </summary>
        public IEnumerable GetChildren(TreePath treePath)
        {
            if (treePath == null)
                throw new ArgumentNullException("treePath");

            // The empty path stands for the root, whose children are the catalogs.
            AzzNode node = treePath.IsEmpty() ? root : treePath.LastNode as AzzNode;
            if (node != null)
            {
                if (node.Model != this) 
                    throw new ForeignNodeException();

                foreach (AzzNode child in node.Nodes)
                    yield return child;
            }
            else 
                throw new ForeignNodeException();
        }

        public bool IsLeaf(TreePath treePath)
        {
            if (treePath == null)
                throw new ArgumentNullException("treePath");

            // An empty path names the root, and its leaf state cannot be asked for; GetChildren,
            // by contrast, accepts an empty path.
            if (treePath.IsEmpty())
                throw new ArgumentException(Properties.CatalogTreeModelResources.InternalError_TreePathEmpty, "treePath");

            AzzNode node = treePath.LastNode as AzzNode;
            if (node == null || node.Model != this)
                throw new ForeignNodeException();

            return node.IsLeaf;
        }

        public bool Contains(AzzCatalog catalog)
        {
            if (catalog == null)
                throw new ArgumentNullException("catalog");

            return nodeList.ContainsKey(catalog);
        }

        public bool Contains(AzzDisk disk)
        {
            if (disk == null)
                throw new ArgumentNullException("disk");

            return nodeList.ContainsKey(disk);
        }

        public AzzNode GetNode(AzzItemBase azzItem)
        {
            if (azzItem == null)
                throw new ArgumentNullException("azzItem");

            // Items never added, or already removed, give null instead of an exception.
            if (nodeList.ContainsKey(azzItem))
                return nodeList[azzItem];
            else
                return null;
        }

        public AzzCatalogNode AddCatalog(CatalogBox catalog)
        {
            if (catalog == null)
                throw new ArgumentNullException("catalog");

            // The catalog is indexed before it joins the root, so a duplicate catalog throws from
            // the index and never reaches the tree.
            AzzCatalogNode result = nodeList.CreateNode(catalog);

            root.Nodes.Add(result);
            // The subscription lasts until RemoveCatalog. Without it, edits made outside the tree
            // would not refresh the view.
            catalog.Catalog.Changed += HandleCatalogChanged;

            return result;
        }

        public void RemoveCatalog(CatalogBox catalog)
        {
            if (catalog == null)
                throw new ArgumentNullException("catalog");

            if (!nodeList.ContainsKey(catalog.Catalog))
                throw new ForeignCatalogException(catalog.Catalog.Name);

            AzzNode catalogNode = nodeList[catalog.Catalog];

            // Unsubscribing stops the removed catalog from calling back into this model.
            catalog.Catalog.Changed -= HandleCatalogChanged;
            // The node is detached first. RemoveNode then walks its still-attached children to
            // drop every key in the subtree.
            catalogNode.Parent.Nodes.Remove(catalogNode);
            nodeList.RemoveNode(catalogNode);
        }

        /// <summary>
        /// A catalog raises Changed for its own edits and for its disks', so the tree shows names
        /// and change marks edited outside it, for example in a properties window.
        /// </summary>
        private void HandleCatalogChanged(object sender, EventArgs e)
        {
            // The sender is cast to a catalog, so only catalog events are expected here. The empty
            // path names the root as the parent of the changed catalog node, and no indices are
            // given.
            AzzNode node = GetNode((AzzCatalog)sender);
            if (node != null)
                OnNodesChanged(new TreeModelEventArgs(TreePath.Empty, null, new object[] { node }));
        }

        public AzzDiskNode AddDisk(CatalogBox catalog, AzzDisk disk)
        {
            if (catalog == null)
                throw new ArgumentNullException("catalog");

            if (disk == null)
                throw new ArgumentNullException("disk");

            if (!nodeList.ContainsKey(catalog.Catalog))
                throw new ForeignCatalogException(catalog.Catalog.Name);

            // The cast holds because catalog keys are only ever added by the catalog overload of
            // CreateNode.
            AzzCatalogNode catalogNode = (AzzCatalogNode)nodeList[catalog.Catalog];
            // The disk node is appended under the catalog node and indexed together with its
            // directory subtree. A disk that is already indexed makes the index throw.
            return nodeList.CreateNode(disk, catalogNode);
        }

        public void RemoveDisk(AzzDisk disk)
        {
            if (disk == null)
                throw new ArgumentNullException("disk");

            if (!nodeList.ContainsKey(disk))
                throw new ForeignDiskException(disk.Name);

            AzzNode diskNode = nodeList[disk];

            // As in RemoveCatalog, the node leaves its parent before the keys of the disk and its
            // directories are dropped.
            diskNode.Parent.Nodes.Remove(diskNode);
            nodeList.RemoveNode(diskNode);
        }
    }
}
