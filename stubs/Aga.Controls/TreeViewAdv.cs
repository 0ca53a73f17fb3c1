// Stand-in for the Aga.Controls TreeViewAdv package, written from the program's callers:
// the tree control, drawn row by row over a plain WinForms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// Shows an ITreeModel. Every node is read as soon as it is inserted, so FindNode reaches
    /// collapsed nodes too; rows are drawn by the node controls in the order they were added.
    /// </summary>
    public class TreeViewAdv : ScrollableControl
    {
        private const int Indent = 16;

        private readonly TreeNodeAdv root;
        private readonly List<TreeNodeAdv> selection = new List<TreeNodeAdv>();
        private readonly List<TreeNodeAdv> rows = new List<TreeNodeAdv>();
        private readonly Collection<NodeControl> nodeControls;
        private ITreeModel model;
        private int updateCount;
        private Point dragStart;
        private DropPosition dropPosition;

        public ITreeModel Model
        {
            get { return model; }
            set
            {
                if (model != null)
                {
                    model.NodesInserted -= HandleNodesInserted;
                    model.NodesRemoved -= HandleNodesRemoved;
                    model.NodesChanged -= HandleNodesChanged;
                    model.StructureChanged -= HandleStructureChanged;
                }

                model = value;
                selection.Clear();
                if (model != null)
                {
                    model.NodesInserted += HandleNodesInserted;
                    model.NodesRemoved += HandleNodesRemoved;
                    model.NodesChanged += HandleNodesChanged;
                    model.StructureChanged += HandleStructureChanged;
                }

                ReadChildren(root);
                Relayout();
            }
        }

        public Collection<NodeControl> NodeControls
        {
            get { return nodeControls; }
        }

        /// <summary>
        /// Setting a node selects only it, expands its parents, scrolls to it and raises
        /// SelectionChanged; null clears the selection.
        /// </summary>
        public TreeNodeAdv SelectedNode
        {
            get { return selection.FirstOrDefault(); }
            set
            {
                if (value != null && (value.Tree != this || value == root))
                    throw new ArgumentException(null, "value");

                selection.Clear();
                if (value != null)
                {
                    selection.Add(value);
                    for (TreeNodeAdv parent = value.Parent; parent != null; parent = parent.Parent)
                        parent.SetExpanded(true);
                    ScrollTo(value);
                }

                OnSelectionChanged();
            }
        }

        public DropPosition DropPosition
        {
            get { return dropPosition; }
        }

        public bool FullRowSelect { get; set; }
        /// <summary>
        /// Stored only: this stub draws nothing under the cursor during a drag, while the library's
        /// control shows an image of the dragged nodes when this is on.
        /// </summary>
        public bool DisplayDraggingNodes { get; set; }
        /// <summary>
        /// Stored only, as is DragDropMarkWidth: this stub draws no drop mark, while the library's
        /// control draws one in this color and width at the drop position.
        /// </summary>
        public Color DragDropMarkColor { get; set; }
        public float DragDropMarkWidth { get; set; }
        /// <summary>
        /// Stored only: this stub draws no connecting lines between rows and paints its expand
        /// boxes in the system gray text color, while the library's control draws its lines in this
        /// color.
        /// </summary>
        public Color LineColor { get; set; }
        public TreeSelectionMode SelectionMode { get; set; }
        /// <summary>
        /// Stored only: this stub shows no tooltips, while the library's control asks this provider
        /// for the tooltip of a node control that has none of its own.
        /// </summary>
        public IToolTipProvider DefaultToolTipProvider { get; set; }

        public event ItemDragEventHandler ItemDrag;
        public event EventHandler SelectionChanged;

        public TreeViewAdv()
        {
            root = new TreeNodeAdv(this, null);
            nodeControls = new NodeControlCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            AutoScroll = true;
        }

        /// <summary>
        /// The node at the path, matching the nodes' Tags by reference; the root for the empty path.
        /// </summary>
        public TreeNodeAdv FindNode(TreePath path)
        {
            TreeNodeAdv node = root;
            foreach (object tag in path.FullPath)
            {
                node = node.Children.FirstOrDefault(child => child.Tag == tag);
                if (node == null)
                    return null;
            }

            return node;
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            updateCount--;
            Relayout();
        }

        public void DoDragDropSelectedNodes(DragDropEffects allowedEffects)
        {
            if (selection.Count > 0)
                DoDragDrop(selection.ToArray(), allowedEffects);
        }

        internal void Relayout()
        {
            if (updateCount > 0)
                return;

            rows.Clear();
            AddRows(root);
            AutoScrollMinSize = new Size(0, rows.Count * RowHeight);
            Invalidate();
        }

        /// <summary>
        /// Where the control draws in the node's row, in client coordinates.
        /// </summary>
        internal Rectangle GetControlBounds(TreeNodeAdv node, NodeControl control)
        {
            int index = rows.IndexOf(node);
            var context = new DrawContext { Font = Font };
            int x = node.Level * Indent + AutoScrollPosition.X;
            foreach (NodeControl nodeControl in nodeControls)
            {
                Size size = nodeControl.MeasureSize(node, context);
                if (nodeControl == control)
                    return new Rectangle(x, index * RowHeight + AutoScrollPosition.Y, Math.Max(size.Width + 20, 80), RowHeight);
                if (size.Width > 0)
                    x += size.Width + 2;
            }

            return Rectangle.Empty;
        }

        private int RowHeight
        {
            get { return Math.Max(Font.Height, 16) + 2; }
        }

        private void AddRows(TreeNodeAdv node)
        {
            foreach (TreeNodeAdv child in node.Children)
            {
                rows.Add(child);
                if (child.IsExpanded)
                    AddRows(child);
            }
        }

        private TreePath GetPath(TreeNodeAdv node)
        {
            var tags = new Stack<object>();
            for (; node != root; node = node.Parent)
                tags.Push(node.Tag);
            return new TreePath(tags.ToArray());
        }

        /// <summary>
        /// Reads the node's children from the model, and theirs, keeping the expanded state of
        /// the nodes that stay.
        /// </summary>
        private void ReadChildren(TreeNodeAdv node)
        {
            var expanded = node.Children.Where(child => child.IsExpanded).Select(child => child.Tag).ToList();
            node.Children.Clear();
            if (model == null || (node != root && model.IsLeaf(GetPath(node))))
                return;

            foreach (object tag in model.GetChildren(GetPath(node)))
            {
                var child = new TreeNodeAdv(this, tag);
                node.Insert(node.Children.Count, child);
                ReadChildren(child);
                if (expanded.Contains(tag))
                    child.SetExpanded(true);
            }
        }

        private void HandleNodesInserted(object sender, TreeModelEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<TreeModelEventArgs>(HandleNodesInserted), sender, e);
                return;
            }

            TreeNodeAdv parent = FindNode(e.Path);
            if (parent == null)
                return;

            for (int i = 0; i < e.Children.Length; i++)
            {
                var child = new TreeNodeAdv(this, e.Children[i]);
                int index = e.Indices == null ? parent.Children.Count : Math.Min(e.Indices[i], parent.Children.Count);
                parent.Insert(index, child);
                ReadChildren(child);
            }

            Relayout();
        }

        private void HandleNodesRemoved(object sender, TreeModelEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<TreeModelEventArgs>(HandleNodesRemoved), sender, e);
                return;
            }

            TreeNodeAdv parent = FindNode(e.Path);
            if (parent == null)
                return;

            var removed = e.Indices == null
                ? parent.Children.Where(child => e.Children.Contains(child.Tag)).ToList()
                : e.Indices.Where(index => index < parent.Children.Count).Select(index => parent.Children[index]).ToList();
            removed.ForEach(child => parent.Children.Remove(child));

            int selected = selection.Count;
            selection.RemoveAll(node => !IsInTree(node));
            Relayout();
            if (selection.Count != selected)
                OnSelectionChanged();
        }

        private void HandleNodesChanged(object sender, TreeModelEventArgs e)
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(Relayout));
            else
                Relayout();
        }

        private void HandleStructureChanged(object sender, TreePathEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<TreePathEventArgs>(HandleStructureChanged), sender, e);
                return;
            }

            TreeNodeAdv node = FindNode(e.Path);
            if (node == null)
                return;

            ReadChildren(node);
            selection.RemoveAll(selected => !IsInTree(selected));
            Relayout();
        }

        private bool IsInTree(TreeNodeAdv node)
        {
            while (node.Parent != null && node.Parent.Children.Contains(node))
                node = node.Parent;
            return node == root;
        }

        private void OnSelectionChanged()
        {
            Relayout();
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        private void ScrollTo(TreeNodeAdv node)
        {
            Relayout();
            int y = rows.IndexOf(node) * RowHeight;
            if (y < -AutoScrollPosition.Y || y + RowHeight > -AutoScrollPosition.Y + ClientSize.Height)
                AutoScrollPosition = new Point(-AutoScrollPosition.X, y);
        }

        private TreeNodeAdv GetNodeAt(Point point)
        {
            int index = (point.Y - AutoScrollPosition.Y) / RowHeight;
            return point.Y >= AutoScrollPosition.Y && index < rows.Count ? rows[index] : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var linePen = new Pen(SystemColors.GrayText))
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    TreeNodeAdv node = rows[i];
                    var row = new Rectangle(AutoScrollPosition.X, i * RowHeight + AutoScrollPosition.Y, ClientSize.Width - AutoScrollPosition.X, RowHeight);
                    if (row.Bottom < e.ClipRectangle.Top || row.Top > e.ClipRectangle.Bottom)
                        continue;

                    PaintRow(e.Graphics, node, row, linePen);
                }
            }
        }

        private void PaintRow(Graphics graphics, TreeNodeAdv node, Rectangle row, Pen linePen)
        {
            int x = row.X + (node.Level - 1) * Indent;
            if (node.Children.Count > 0)
            {
                var box = new Rectangle(x + 3, row.Y + (row.Height - 9) / 2, 8, 8);
                graphics.DrawRectangle(linePen, box);
                graphics.DrawLine(linePen, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                if (!node.IsExpanded)
                    graphics.DrawLine(linePen, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
            }

            x += Indent;
            bool selected = selection.Contains(node);
            var context = new DrawContext
            {
                Graphics = graphics,
                Font = Font,
                DrawSelection = !selected ? DrawSelectionMode.None : !Focused ? DrawSelectionMode.Inactive : FullRowSelect ? DrawSelectionMode.FullRowSelect : DrawSelectionMode.Active
            };
            var sizes = nodeControls.Select(control => control.MeasureSize(node, context)).ToList();
            if (selected)
            {
                int width = FullRowSelect ? row.Right - x : sizes.Where(size => size.Width > 0).Sum(size => size.Width + 2);
                graphics.FillRectangle(Focused ? SystemBrushes.Highlight : SystemBrushes.Control, x, row.Y, width, row.Height);
            }

            for (int i = 0; i < nodeControls.Count; i++)
            {
                if (sizes[i].Width == 0)
                    continue;

                context.Bounds = new Rectangle(x, row.Y, sizes[i].Width, row.Height);
                nodeControls[i].Draw(node, context);
                x += sizes[i].Width + 2;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        /// <summary>
        /// Multi selection only toggles a row on Ctrl+click in this stub, while the library's
        /// control also selects a range of rows on Shift+click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            dragStart = e.Location;
            TreeNodeAdv node = GetNodeAt(e.Location);
            if (node == null)
                return;

            int glyph = (node.Level - 1) * Indent + AutoScrollPosition.X;
            if (e.Button == MouseButtons.Left && e.X >= glyph && e.X < glyph + Indent)
                node.SetExpanded(!node.IsExpanded);
            else if (SelectionMode == TreeSelectionMode.Multi && ModifierKeys == Keys.Control)
            {
                if (!selection.Remove(node))
                    selection.Add(node);
                OnSelectionChanged();
            }
            else if (!selection.Contains(node) || e.Button == MouseButtons.Left && selection.Count > 1)
                SelectedNode = node;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool moved = Math.Abs(e.X - dragStart.X) > 4 || Math.Abs(e.Y - dragStart.Y) > 4;
            TreeNodeAdv node = GetNodeAt(dragStart);
            if (e.Button == MouseButtons.Left && moved && node != null && selection.Contains(node) && ItemDrag != null)
            {
                dragStart = new Point(-100, -100);
                ItemDrag(this, new ItemDragEventArgs(e.Button, selection.ToArray()));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            TreeNodeAdv node = GetNodeAt(e.Location);
            if (node != null)
                node.SetExpanded(!node.IsExpanded);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        /// <summary>
        /// Only the arrow keys and F2 are handled in this stub, while the library's control also
        /// moves the selection with Home, End, PageUp and PageDown.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            TreeNodeAdv node = SelectedNode;
            int index = rows.IndexOf(node);
            if (e.KeyCode == Keys.F2)
            {
                foreach (NodeTextBox textBox in nodeControls.OfType<NodeTextBox>())
                    textBox.BeginEdit();
            }
            else if (node == null)
            {
                if (rows.Count > 0 && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
                    SelectedNode = rows[0];
            }
            else if (e.KeyCode == Keys.Down && index + 1 < rows.Count)
                SelectedNode = rows[index + 1];
            else if (e.KeyCode == Keys.Up && index > 0)
                SelectedNode = rows[index - 1];
            else if (e.KeyCode == Keys.Right)
                node.SetExpanded(true);
            else if (e.KeyCode == Keys.Left && node.IsExpanded)
                node.SetExpanded(false);
            else if (e.KeyCode == Keys.Left && node.Parent != root)
                SelectedNode = node.Parent;
        }

        /// <summary>
        /// DropPosition is set from the row under the mouse before DragOver is raised: the top and
        /// bottom 30% of a row mean Before and After, the rest Inside.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            Point point = PointToClient(new Point(drgevent.X, drgevent.Y));
            TreeNodeAdv node = GetNodeAt(point);
            NodePosition position = NodePosition.Inside;
            if (node != null)
            {
                float offset = (float)((point.Y - AutoScrollPosition.Y) % RowHeight) / RowHeight;
                position = offset < 0.3f ? NodePosition.Before : offset > 0.7f ? NodePosition.After : NodePosition.Inside;
            }

            dropPosition = new DropPosition(node, position);
            base.OnDragOver(drgevent);
        }

        private class NodeControlCollection : Collection<NodeControl>
        {
            private readonly TreeViewAdv tree;

            public NodeControlCollection(TreeViewAdv tree)
            {
                this.tree = tree;
            }

            protected override void InsertItem(int index, NodeControl item)
            {
                base.InsertItem(index, item);
                item.Parent = tree;
                tree.Relayout();
            }
        }
    }
}
