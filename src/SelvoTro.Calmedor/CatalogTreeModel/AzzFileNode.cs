/*
 * Wraps a catalog file as a tree node. Its name, change state and broken state all come from the
 * file.
 */
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.CatalogTreeModel
{
    class AzzFileNode : AzzNode
    {
        private readonly AzzFile file;

        public override AzzItemBase AzzItem
        {
            get { return file; }
        }

        public override AzzNodeType NodeType
        {
            get { return AzzNodeType.File; }
        }

        public override bool IsChanged
        {
            get { return file.IsChanged; }
        }

        public override bool IsBroken
        {
            get { return file.IsBroken; }
        }

        public string Text
        {
            get { return file.Name; }
            // The setter ignores the value, so a file cannot be renamed through the tree.
            set { }
        }

        public AzzFileNode(AzzFile file)
        {
            this.file = file;
        }
    }
}
