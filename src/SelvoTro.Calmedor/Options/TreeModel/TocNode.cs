using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace SelvoTro.Calmedor.Options.TreeModel
{
    /// <summary>
    /// Node of the options contents holding one TocItem. Adding a node to Nodes makes this node its
    /// parent and tells the model, if this node already hangs below a model's root.
    /// </summary>
    internal class TocNode
    {
        private readonly TocItem item;
        private readonly NodeCollection nodes;
        private TocNode parent;
        private TocTreeModel model;

        public TocItem Item
        {
            get { return item; }
        }

        public TocNode Parent
        {
            get { return parent; }
        }

        public Collection<TocNode> Nodes
        {
            get { return nodes; }
        }

        /// <summary>
        /// Set on the root only; every other node answers with its parent's model.
        /// </summary>
        public TocTreeModel Model
        {
            get { return model ?? (parent == null ? null : parent.Model); }
            set { model = value; }
        }

        public string Text
        {
            get { return item == null ? null : item.Text; }
        }

        public Image Icon
        {
            get { return item == null ? null : item.Icon; }
        }

        public TocNode(TocItem item) : this()
        {
            if (item == null) throw new ArgumentNullException("item");

            this.item = item;
        }

        protected TocNode()
        {
            nodes = new NodeCollection(this);
        }

        /// <summary>
        /// Looks among the direct children only.
        /// </summary>
        public bool Contains(string itemId)
        {
            return GetNodeByItemId(itemId) != null;
        }

        /// <summary>
        /// Looks among the direct children only; null when none has the id.
        /// </summary>
        public TocNode GetNodeByItemId(string itemId)
        {
            return nodes.FirstOrDefault(node => node.item != null && node.item.Id == itemId);
        }

        private class NodeCollection : Collection<TocNode>
        {
            private readonly TocNode owner;

            public NodeCollection(TocNode owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, TocNode item)
            {
                if (item == null) throw new ArgumentNullException("item");

                base.InsertItem(index, item);
                item.parent = owner;
                if (owner.Model != null)
                    owner.Model.OnNodeInserted(owner, index, item);
            }

            protected override void RemoveItem(int index)
            {
                TocNode item = this[index];
                base.RemoveItem(index);
                item.parent = null;
                if (owner.Model != null)
                    owner.Model.OnNodeRemoved(owner, index, item);
            }
        }
    }
}
