/*
 * Subclasses ListViewItem, passing text and image index straight to its base constructor.
 */
using System.Windows.Forms;

namespace SelvoTro.Calmedor.UI.Helpers
{
    internal class ListViewUpItem : ListViewItem
    {
        public ListViewUpItem(string text, int imageIndex)
            : base(text, imageIndex)
        {
        }
    }
}
