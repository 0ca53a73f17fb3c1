/*
 * Contract for the list panel of CalmedorItemChildrenPresenter. The presenter fills the panel with
 * ListViewItems, finds items by their Tag to select or scroll to them, and sorts through a
 * ListViewColumnSorter that it supplies.
 */
using System.Drawing;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.Helpers;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ICalmedorItemChildrenView : IView<CalmedorItemChildrenPresenter>
    {
        /// <summary>
        /// The sorter passed here keeps the up item first in the list.
        /// </summary>
        void SetSorter(ListViewColumnSorter sorter);

        bool DisplayGridLines { set; }

        bool Focus();

        /// <summary>
        /// Null clears the list.
        /// </summary>
        void DisplayItems(ListViewItem[] items);

        void ClearSelectedItems();

        ListViewItem GetItemByTag(object tag);

        void ScrollToItem(ListViewItem item);

        ListViewItem ListViewSelectedItem { get; }

        SortOrder SortingDirection { get; set; }

        void SortItems();

        int ItemCount { get; }

        void SetItemBackColor(int index, Color color);
    }
}
