/*
 * Kinds of tree node, from the root down to a single file.
 */
namespace SelvoTro.Calmedor.CatalogTreeModel
{
    public enum AzzNodeType
    {
        Root,
        Catalog,
        Disk,
        Directory,
        File
    }
}
