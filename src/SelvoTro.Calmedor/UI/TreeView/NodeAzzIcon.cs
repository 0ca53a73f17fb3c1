/*
 * Picks a node's icon: any icon the base NodeIcon supplies wins, and otherwise an AzzNode tag is
 * mapped by NodeType to the catalog, disk, directory or file resource image.
 */
using System.Drawing;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvoTro.Calmedor.CatalogTreeModel;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.UI.TreeView
{
    internal class NodeAzzIcon : NodeIcon
    {
        /// <summary>
        /// A blank 16x16 bitmap, shared by every call, returned for non-AzzNode tags and unknown
        /// node types instead of null.
        /// </summary>
        private readonly Image emptyIcon = new Bitmap(16, 16);

        protected override Image GetIcon(TreeNodeAdv node)
        {
            Image image = base.GetIcon(node);
            if (image != null)
                return image;

            if (node.Tag == null || !(node.Tag is AzzNode))
                return emptyIcon;

            AzzNode azzNode = (AzzNode)node.Tag;
            switch (azzNode.NodeType)
            {
                case AzzNodeType.Catalog:
                    return Resources.catalog;

                case AzzNodeType.Disk:
                    return Resources.disk;

                case AzzNodeType.Directory:
                    return Resources.directory;

                case AzzNodeType.File:
                    return Resources.file;

                default:
                    return emptyIcon;
            }
        }
    }
}
