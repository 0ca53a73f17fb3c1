/*
 * View for the child list. The presenter pushes in ready-made ListViewItems, a sorter and a sort
 * direction. The view forwards selection, activation, column clicks, focus and Backspace back to
 * Presenter. SortingDirection is only stored here; the list itself never reads it. SortItems
 * re-sorts with whatever sorter SetSorter installed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.UI.Helpers;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    /// <summary>
    /// List of the opened item's children. The columns follow the sub-items that
    /// ListViewItemCreator makes, and the image list its image indices.
    /// </summary>
    internal class CalmedorItemChildren : CalmedorItemChildrenBase, ICalmedorItemChildrenView
    {
        private ListView listView;
        private ImageList imageList;
        private SortOrder sortingDirection;

        public CalmedorItemChildren()
        {
            InitializeComponent();
        }

        public void SetSorter(ListViewColumnSorter sorter)
        {
            listView.ListViewItemSorter = sorter;
        }

        public bool DisplayGridLines
        {
            set { listView.GridLines = value; }
        }

        public void DisplayItems(ListViewItem[] items)
        {
            listView.BeginUpdate();
            listView.Items.Clear();
            // A null array just leaves the list empty.
            if (items != null)
                listView.Items.AddRange(items);
            listView.EndUpdate();
        }

        public void ClearSelectedItems()
        {
            listView.SelectedItems.Clear();
        }

        public ListViewItem GetItemByTag(object tag)
        {
            foreach (ListViewItem item in listView.Items)
            {
                // Tags are compared by reference, so only the very object given to an item
                // matches, not an equal copy. The first match wins, and no match gives null.
                if (item.Tag == tag)
                    return item;
            }
            return null;
        }

        public void ScrollToItem(ListViewItem item)
        {
            // EnsureVisible only scrolls; it neither selects nor focuses the item.
            item.EnsureVisible();
        }

        public ListViewItem ListViewSelectedItem
        {
            get { return listView.SelectedItems.Count > 0 ? listView.SelectedItems[0] : null; }
        }

        public SortOrder SortingDirection
        {
            get { return sortingDirection; }
            set { sortingDirection = value; }
        }

        public void SortItems()
        {
            listView.Sort();
        }

        public int ItemCount
        {
            get { return listView.Items.Count; }
        }

        public void SetItemBackColor(int index, Color color)
        {
            listView.Items[index].BackColor = color;
        }

        public void ViewFirstShown()
        {
            Presenter.ViewFirstShown();
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            Presenter.ListViewItemWasSelected();
        }

        private void listView_ItemActivate(object sender, EventArgs e)
        {
            // ItemActivate carries no item, so the first selected one is taken. With MultiSelect
            // off there is at most one.
            if (listView.SelectedItems.Count > 0)
                Presenter.ItemDoubleClicked(listView.SelectedItems[0]);
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Presenter.ColumnHeaderWasClicked(e.Column);
        }

        private void listView_Enter(object sender, EventArgs e)
        {
            Presenter.FileListWasFocussed();
        }

        private void listView_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace is handled the same as a click on the up item.
            if (e.KeyCode == Keys.Back)
                Presenter.UpItemClicked();
        }

        /// <summary>
        /// The column order must match the order of the sub-items the items are built with, because
        /// Details view places sub-items by position.
        /// </summary>
        private void InitializeComponent()
        {
            listView = new ListView();
            imageList = new ImageList();
            SuspendLayout();

            // Indices as ListViewItemCreator gives them: 1 disk, 2 directory, 3 file, 4 up.
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(16, 16);
            imageList.Images.AddRange(new Image[] { Resources.catalog, Resources.disk, Resources.directory, Resources.file, Resources.directory });

            listView.Columns.Add(Resources.ItemChildren_ColumnName_Name, 250);
            listView.Columns.Add(Resources.ItemChildren_ColumnName_Size, 80, HorizontalAlignment.Right);
            listView.Columns.Add(Resources.ItemChildren_ColumnName_Attributes, 70);
            listView.Columns.Add(Resources.ItemChildren_ColumnName_Description, 250);
            listView.Dock = DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.MultiSelect = false;
            listView.SmallImageList = imageList;
            listView.View = View.Details;
            listView.SelectedIndexChanged += listView_SelectedIndexChanged;
            listView.ItemActivate += listView_ItemActivate;
            listView.ColumnClick += listView_ColumnClick;
            listView.Enter += listView_Enter;
            listView.KeyDown += listView_KeyDown;

            Controls.Add(listView);
            ResumeLayout(false);
        }
    }
}
