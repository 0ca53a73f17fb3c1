// Stand-in for the Aga.Controls TreeViewAdv package, written from the program's callers:
// the model side (paths, model events and the model interface).
using System;
using System.Collections;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// Nodes of a model from the top level down to one node; the root is not part of a path.
    /// </summary>
    public class TreePath
    {
        public static readonly TreePath Empty = new TreePath(new object[0]);

        private readonly object[] fullPath;

        public object[] FullPath
        {
            get { return fullPath; }
        }

        public object LastNode
        {
            get { return fullPath.Length > 0 ? fullPath[fullPath.Length - 1] : null; }
        }

        public TreePath(object[] path)
        {
            if (path == null) throw new ArgumentNullException("path");

            fullPath = path;
        }

        public bool IsEmpty()
        {
            return fullPath.Length == 0;
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        private readonly TreePath path;

        public TreePath Path
        {
            get { return path; }
        }

        public TreePathEventArgs(TreePath path)
        {
            if (path == null) throw new ArgumentNullException("path");

            this.path = path;
        }
    }

    /// <summary>
    /// Children of the node at Path; Indices, when given, are their positions among its children.
    /// </summary>
    public class TreeModelEventArgs : TreePathEventArgs
    {
        private readonly int[] indices;
        private readonly object[] children;

        public int[] Indices
        {
            get { return indices; }
        }

        public object[] Children
        {
            get { return children; }
        }

        public TreeModelEventArgs(TreePath parent, int[] indices, object[] children) : base(parent)
        {
            if (children == null) throw new ArgumentNullException("children");

            this.indices = indices;
            this.children = children;
        }
    }

    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);
        bool IsLeaf(TreePath treePath);

        event EventHandler<TreeModelEventArgs> NodesChanged;
        event EventHandler<TreeModelEventArgs> NodesInserted;
        event EventHandler<TreeModelEventArgs> NodesRemoved;
        event EventHandler<TreePathEventArgs> StructureChanged;
    }
}
