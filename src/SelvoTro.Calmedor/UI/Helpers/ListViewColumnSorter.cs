using System;
using System.Collections;
using System.Windows.Forms;

namespace SelvoTro.Calmedor.UI.Helpers
{
    /// <summary>
    /// Sorts list items by one column. A sub-item whose Tag is comparable (the size column keeps
    /// its DataSize there) is sorted by that value, others by their text. The up item stays first.
    /// </summary>
    internal class ListViewColumnSorter : IComparer
    {
        public int SortColumnIndex { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            var itemX = (ListViewItem)x;
            var itemY = (ListViewItem)y;

            if (itemX is ListViewUpItem || itemY is ListViewUpItem)
                return (itemY is ListViewUpItem ? 1 : 0) - (itemX is ListViewUpItem ? 1 : 0);

            if (Order == SortOrder.None)
                return 0;

            ListViewItem.ListViewSubItem subItemX = GetSubItem(itemX);
            ListViewItem.ListViewSubItem subItemY = GetSubItem(itemY);

            int result;
            var tagX = subItemX == null ? null : subItemX.Tag as IComparable;
            if (tagX != null && subItemY != null && subItemY.Tag != null)
                result = tagX.CompareTo(subItemY.Tag);
            else
                result = String.Compare(subItemX == null ? null : subItemX.Text,
                                        subItemY == null ? null : subItemY.Text,
                                        StringComparison.CurrentCultureIgnoreCase);

            return Order == SortOrder.Descending ? -result : result;
        }

        private ListViewItem.ListViewSubItem GetSubItem(ListViewItem item)
        {
            return SortColumnIndex < item.SubItems.Count ? item.SubItems[SortColumnIndex] : null;
        }
    }
}
