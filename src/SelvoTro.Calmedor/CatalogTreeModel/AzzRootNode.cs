/*
 * Acts as the invisible top of the tree. It wraps no item and has no text, never reports changes
 * or breakage, and the model adds catalog nodes as its children.
 */
using SelvoTro.Calmedor.Zaz.CatalogModel;
using System.Windows.Forms;

namespace SelvoTro.Calmedor.CatalogTreeModel
{
    public class AzzRootNode : AzzNode
    {
        public override AzzItemBase AzzItem
        {
            // A null item means the root never becomes a key in the node index.
            get { return null; }
        }

        public override AzzNodeType NodeType
        {
            get { return AzzNodeType.Root; }
        }

        public override bool IsChanged
        {
            get { return false; }
        }
        public override bool IsBroken
        {
            get { return false; }
        }

        public string Text
        {
            get { return null; }
            set { }
        }
    }
}
