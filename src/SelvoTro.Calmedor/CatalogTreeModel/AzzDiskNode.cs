/*
 * Wraps a catalog disk as a tree node. Its name and change state come straight from the disk, and
 * it never reports itself as broken.
 */
using SelvoTro.Calmedor.Zaz.CatalogModel;
using System.Windows.Forms;

namespace SelvoTro.Calmedor.CatalogTreeModel
{
    public class AzzDiskNode : AzzNode
    {
        private readonly AzzDisk disk;

        public AzzDisk Disk
        {
            get { return disk; }
        }

        public override AzzItemBase AzzItem
        {
            get { return disk; }
        }

        public override AzzNodeType NodeType
        {
            get { return AzzNodeType.Disk; }
        }

        public override bool IsChanged
        {
            get { return disk.IsChanged; }
        }

        public override bool IsBroken
        {
            get { return false; }
        }

        public string Text
        {
            get { return disk.Name; }
            // Setting the text renames the disk itself, so a rename made in the tree shows up in
            // the catalog model.
            set { disk.Name = value; }
        }

        public AzzDiskNode(AzzDisk disk)
        {
            this.disk = disk;
        }
    }
}
