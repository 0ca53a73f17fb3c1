// Stand-in for the Aga.Controls TreeViewAdv package, written from the program's callers:
// the view's nodes and the small types around them.
using System.Collections.Generic;
using System.Drawing;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// One row of a TreeViewAdv. Tag is the model's node; the hidden root has no Tag and level 0.
    /// </summary>
    public class TreeNodeAdv
    {
        private readonly TreeViewAdv tree;
        private readonly object tag;
        private readonly List<TreeNodeAdv> children = new List<TreeNodeAdv>();
        private TreeNodeAdv parent;
        private bool isExpanded;

        public object Tag
        {
            get { return tag; }
        }

        public TreeNodeAdv Parent
        {
            get { return parent; }
        }

        public int Level
        {
            get { return parent == null ? 0 : parent.Level + 1; }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
        }

        internal TreeViewAdv Tree
        {
            get { return tree; }
        }

        internal List<TreeNodeAdv> Children
        {
            get { return children; }
        }

        internal TreeNodeAdv(TreeViewAdv tree, object tag)
        {
            this.tree = tree;
            this.tag = tag;
        }

        internal void Insert(int index, TreeNodeAdv child)
        {
            child.parent = this;
            children.Insert(index, child);
        }

        public void Expand()
        {
            SetExpanded(true);
        }

        public void Collapse()
        {
            SetExpanded(false);
        }

        internal void SetExpanded(bool value)
        {
            isExpanded = value;
            tree.Relayout();
        }
    }

    public enum NodePosition
    {
        Inside,
        Before,
        After
    }

    /// <summary>
    /// The row under the mouse during a drag, and where in that row it is.
    /// </summary>
    public struct DropPosition
    {
        private readonly TreeNodeAdv node;
        private readonly NodePosition position;

        public TreeNodeAdv Node
        {
            get { return node; }
        }

        public NodePosition Position
        {
            get { return position; }
        }

        public DropPosition(TreeNodeAdv node, NodePosition position)
        {
            this.node = node;
            this.position = position;
        }
    }

    public enum TreeSelectionMode
    {
        Single,
        Multi
    }

    public enum DrawSelectionMode
    {
        None,
        Active,
        Inactive,
        FullRowSelect
    }

    /// <summary>
    /// What a node control needs to draw itself in a row.
    /// </summary>
    public struct DrawContext
    {
        public Graphics Graphics { get; set; }
        public Rectangle Bounds { get; set; }
        public Font Font { get; set; }
        public DrawSelectionMode DrawSelection { get; set; }
    }

    public interface IToolTipProvider
    {
    }
}
