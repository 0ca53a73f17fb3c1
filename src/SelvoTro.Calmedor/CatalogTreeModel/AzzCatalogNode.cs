/*
 * Wraps an opened catalog box in the tree, exposing the catalog inside the box as the node's item
 * and taking the node's changed state from that catalog.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.CatalogTreeModel
{
    /// <summary>
    /// Tree node for one opened catalog; renaming the node renames the catalog.
    /// </summary>
    public class AzzCatalogNode : AzzNode
    {
        private readonly CatalogBox catalog;

        public CatalogBox Catalog
        {
            get { return catalog; }
        }

        public override AzzItemBase AzzItem
        {
            get { return catalog.Catalog; }
        }

        public override AzzNodeType NodeType
        {
            get { return AzzNodeType.Catalog; }
        }

        public override bool IsChanged
        {
            get { return catalog.Catalog.IsChanged; }
        }

        public override bool IsBroken
        {
            // A catalog node is never reported as broken.
            get { return false; }
        }

        public string Text
        {
            get { return catalog.Catalog.Name; }
            // Setting goes through the catalog's Name setter, which marks the catalog changed and
            // raises its Changed event.
            set { catalog.Catalog.Name = value; }
        }

        public AzzCatalogNode(CatalogBox catalog)
        {
            if (catalog == null) throw new ArgumentNullException("catalog");

            this.catalog = catalog;
        }
    }
}
