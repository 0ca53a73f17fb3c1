/*
 * Wraps one directory in the tree, passing its changed and broken states through from the
 * directory itself.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.CatalogTreeModel
{
    /// <summary>
    /// Tree node for one directory of a disk; its name cannot be edited through the tree.
    /// </summary>
    public class AzzDirectoryNode : AzzNode
    {
        private readonly AzzDirectory directory;

        public override AzzItemBase AzzItem
        {
            get { return directory; }
        }

        public override AzzNodeType NodeType
        {
            get { return AzzNodeType.Directory; }
        }

        public override bool IsChanged
        {
            get { return directory.IsChanged; }
        }

        public override bool IsBroken
        {
            get { return directory.IsBroken; }
        }

        public string Text
        {
            get { return directory.Name; }
            // Assigned values are dropped, so an edit made in the tree leaves the directory's name
            // as it was.
            set { }
        }

        public AzzDirectoryNode(AzzDirectory directory)
        {
            if (directory == null) throw new ArgumentNullException("directory");

            this.directory = directory;
        }
    }
}
