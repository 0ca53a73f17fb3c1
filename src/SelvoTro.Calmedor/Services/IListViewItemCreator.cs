using System.Windows.Forms;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Services
{
    /// <summary>
    /// Builds the rows of the list that shows the children of the opened item.
    /// </summary>
    public interface IListViewItemCreator
    {
        ListViewItem[] CreateItems(AzzCatalog catalog);
        ListViewItem[] CreateItems(AzzDisk disk);
        ListViewItem[] CreateItems(AzzDirectory directory);
    }
}
