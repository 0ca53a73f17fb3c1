using System;
using System.Collections;
using System.Collections.Generic;
using Aga.Controls.Tree;
using SelvoTro.Calmedor.CatalogTreeModel;

namespace SelvoTro.Calmedor.Options.TreeModel
{
    /// <summary>
    /// Adapts a tree of TocNode objects to the Aga.Controls ITreeModel interface; every node it
    /// serves must hang below its own root.
    /// </summary>
    internal class TocTreeModel : ITreeModel
    {
        private readonly TocRootNode root;

        public TocRootNode Root
        {
            get { return root; }
        }

        public System.Collections.ObjectModel.Collection<TocNode> Nodes
        {
            get { return root.Nodes; }
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;

        internal void OnNodesChanged(TreeModelEventArgs e)
        {
            if (NodesChanged != null)
            {
                NodesChanged(this, e);
            }
        }

        public event EventHandler<TreePathEventArgs> StructureChanged;

        public void OnStructureChanged(TreePathEventArgs e)
        {
            if (StructureChanged != null)
            {
                StructureChanged(this, e);
            }
        }

        public event EventHandler<TreeModelEventArgs> NodesInserted;

        /// <summary>
        /// The path is built only when someone listens, so an unattached parent costs nothing until
        /// a handler is subscribed.
        /// </summary>
        internal void OnNodeInserted(TocNode parent, int index, TocNode node)
        {
            if (NodesInserted != null)
            {
                TreePath path = GetPath(parent);
                var args = new TreeModelEventArgs(path, new Int32[] {index}, new object[] {node});
                NodesInserted(this, args);
            }
        }

        public event EventHandler<TreeModelEventArgs> NodesRemoved;

        internal void OnNodeRemoved(TocNode parent, int index, TocNode node)
        {
            if (NodesRemoved != null)
            {
                TreePath path = GetPath(parent);
                var args = new TreeModelEventArgs(path, new Int32[] {index}, new object[] {node});
                NodesRemoved(this, args);
            }
        }

        public TocTreeModel()
        {
            // The root points back at this model so the Model checks in GetChildren and IsLeaf can
            // tell this tree's nodes from foreign ones.
            root = new TocRootNode {Model = this};
        }

        #region ITreeModel members

        /// <summary>
        /// Gets the path of the given node.
        /// </summary>
        /// <param name="node">The node for which the path has to be determined.</param>
        public TreePath GetPath(TocNode node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (node == Root)
            {
                return TreePath.Empty;
            }

            // Walking up from the node yields the path in reverse; popping the stack into an array
            // puts it back in root-to-node order, e.g. root > A > B gives [A, B].
            var nodePath = new Stack<TocNode>();

            while (node != Root)
            {
                nodePath.Push(node);
                node = node.Parent;

                // Reaching a null parent before the root means the node belongs to another tree or
                // was detached.
                if (node == null)
                {
                    throw new ForeignNodeException();
                }
            }

            return new TreePath(nodePath.ToArray());
        }

        /// <summary>
        /// Gets an enumerable list of children of a specified node.
        /// </summary>
        /// <param name="treePath">The parent node for which the children have to be determined.</param>
        /// <returns>The enumeration of the children.</returns>
        public IEnumerable GetChildren(TreePath treePath)
        {
            if (treePath == null)
            {
                throw new ArgumentNullException("treePath");
            }

            // An empty path stands for the root itself, whose children are the top-level nodes.
            var node = treePath.IsEmpty() ? root : treePath.LastNode as TocNode;
            if (node == null)
            {
                throw new ForeignNodeException();
            }

            if (node.Model != this)
            {
                throw new ForeignNodeException();
            }

            foreach (TocNode childNode in node.Nodes)
            {
                yield return childNode;
            }
        }

        /// <summary>
        /// Checks if the node has children.
        /// </summary>
        /// <param name="treePath">The node to be checked.</param>
        /// <returns>true if the node has no children, false if the node has children.</returns>
        public bool IsLeaf(TreePath treePath)
        {
            if (treePath == null)
            {
                throw new ArgumentNullException("treePath");
            }

            // The root cannot be asked about, because an empty path has no last node to inspect.
            if (treePath.IsEmpty())
            {
                throw new ArgumentException(Properties.OptionsResources.TocTreeModel_InternalError_TreePathIsEmpty, "treePath");
            }

            var node = treePath.LastNode as TocNode;
            if (node == null)
            {
                throw new ForeignNodeException();
            }

            if (node.Model != this)
            {
                throw new ForeignNodeException();
            }

            // A node counts as a leaf whenever its child collection is empty, even if children may
            // be added later.
            return node.Nodes.Count == 0;
        }

        #endregion
    }
}
