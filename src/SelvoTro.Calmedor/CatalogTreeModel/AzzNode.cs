using System;
using System.Collections.ObjectModel;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.CatalogTreeModel
{
    /// <summary>
    /// Node of the catalog tree. Adding a node to Nodes makes this node its parent and tells the
    /// model, if this node already hangs below a model's root.
    /// </summary>
    public abstract class AzzNode
    {
        private readonly NodeCollection nodes;
        private AzzNode parent;
        private AzzTreeModel model;

        public abstract AzzItemBase AzzItem { get; }

        public abstract AzzNodeType NodeType { get; }

        public abstract bool IsChanged { get; }

        public abstract bool IsBroken { get; }

        public AzzNode Parent
        {
            get { return parent; }
        }

        public Collection<AzzNode> Nodes
        {
            get { return nodes; }
        }

        /// <summary>
        /// Set on the root only; every other node answers with its parent's model.
        /// </summary>
        public AzzTreeModel Model
        {
            get { return model ?? (parent == null ? null : parent.Model); }
            set { model = value; }
        }

        public bool IsLeaf
        {
            get { return nodes.Count == 0; }
        }

        protected AzzNode()
        {
            nodes = new NodeCollection(this);
        }

        private class NodeCollection : Collection<AzzNode>
        {
            private readonly AzzNode owner;

            public NodeCollection(AzzNode owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, AzzNode item)
            {
                if (item == null) throw new ArgumentNullException("item");

                base.InsertItem(index, item);
                item.parent = owner;
                if (owner.Model != null)
                    owner.Model.OnNodeInserted(owner, index, item);
            }

            protected override void RemoveItem(int index)
            {
                AzzNode item = this[index];
                base.RemoveItem(index);
                item.parent = null;
                if (owner.Model != null)
                    owner.Model.OnNodeRemoved(owner, index, item);
            }
        }
    }
}
