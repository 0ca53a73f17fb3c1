/*
 * Drives the list of children of the opened catalog item and keeps it in step with the shared
 * current item service in both directions. When the service reports a change, the list is rebuilt
 * from the opened item and the selected item is highlighted. When the user selects or focuses a
 * row, that row's tagged item is written back as the service's selected item. The
 * ignoreItemChanged flag stops the presenter from reacting to a change event that arrives while it
 * is handling one or selecting a row. Column sorting goes through one ListViewColumnSorter, and
 * alternate row colours from configuration are repainted after each rebuild or sort.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Helpers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class CalmedorItemChildrenPresenter : PresenterBase<ICalmedorItemChildrenView>
    {
        private readonly IMessagesService messagesService;
        private readonly IConfigurationManager configurationManager;
        private readonly ICurrentItemService currentItemService;
        /// <summary>
        /// Copy of the service's opened item taken on each refresh; UpItemClicked navigates upward
        /// from it.
        /// </summary>
        private AzzItemBase openedItem;
        /// <summary>
        /// True while this presenter is refreshing from the service or writing a selection to it.
        /// </summary>
        private bool ignoreItemChanged;
        private ListViewColumnSorter sorter;
        /// <summary>
        /// Color.Empty means alternate rows are off; any other value is painted on every second
        /// row.
        /// </summary>
        private Color alternateRowColor;
        private readonly IListViewItemCreator listViewItemCreator;

        public CalmedorItemChildrenPresenter(IMessagesService messagesService, IConfigurationManager configurationManager,
            ICurrentItemService currentItemService, IListViewItemCreator listViewItemCreator)
        {
            if (messagesService == null)
                throw new ArgumentNullException("messagesService");
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");
            if (currentItemService == null)
                throw new ArgumentNullException("currentItemService");
            if (listViewItemCreator == null)
                throw new ArgumentNullException("listViewItemCreator");

            this.messagesService = messagesService;
            this.configurationManager = configurationManager;
            this.currentItemService = currentItemService;
            this.listViewItemCreator = listViewItemCreator;
        }

        /// <summary>
        /// Must run before any column click reaches the presenter, because the sorter created here
        /// is used by ColumnHeaderWasClicked and CalculateNewSortingDirection.
        /// </summary>
        public void ViewFirstShown()
        {
            sorter = new ListViewColumnSorter();
            view.SetSorter(sorter);

            configurationManager.ConfigurationChanged += HandleConfigurationChanged;

            alternateRowColor = Color.Empty;
            RefreshAlternateRowsColor();
            RefreshGridLines();

            currentItemService.CurrentCalmedorItemChanged += HandleCurrentCalmedorItemChanged;
        }

        private void HandleConfigurationChanged(object sender, EventArgs eventArgs)
        {
            RefreshAlternateRowsColor();
            RefreshGridLines();
        }

        private void RefreshGridLines()
        {
            view.DisplayGridLines = configurationManager.CalmedorConfig.UI.MainWindow.FileLists.DisplayGridLines;
        }

        private void RefreshAlternateRowsColor()
        {
            bool useAlternateRows = configurationManager.CalmedorConfig.UI.MainWindow.FileLists.UseAlternateRows;
            alternateRowColor = useAlternateRows ? configurationManager.CalmedorConfig.UI.MainWindow.FileLists.AlternateRowBackColor : Color.Empty;
            RefreshRowsBackgroundColor();
        }

        private void HandleCurrentCalmedorItemChanged(object sender, EventArgs e)
        {
            // Returns early when the event arrives during this presenter's own refresh or row
            // selection, so the list is not rebuilt under the user's selection.
            if (ignoreItemChanged)
                return;

            try
            {
                ignoreItemChanged = true;
                RefreshFromCurrentItemService();
            }
            finally
            {
                ignoreItemChanged = false;
            }
        }

        public void ListViewItemWasSelected()
        {
            try
            {
                try
                {
                    // Set before writing to the service so any change notification that follows is
                    // ignored rather than rebuilding the list.
                    ignoreItemChanged = true;
                    UpdateCurrentItemService();
                }
                catch (Exception ex)
                {
                    messagesService.DisplayError(ex);
                }
            }
            finally
            {
                ignoreItemChanged = false;
            }
        }

        public void ListViewItemDoubleClicked(AzzItemBase item)
        {
            try
            {
                // Only containers are opened; double-clicking a file or any other item type does
                // nothing.
                if (item is AzzCatalog || item is AzzDisk || item is AzzDirectory)
                    currentItemService.OpenedItem = item;
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        public void UpItemClicked()
        {
            try
            {
                if (openedItem == null)
                    return;

                if (openedItem.ParentCalmedorItem == null)
                    return;

                // Going up from an item directly under a root directory skips that root and opens
                // its owning disk instead.
                if (openedItem.ParentCalmedorItem is AzzRootDirectory)
                {
                    var rootDirectory = openedItem.ParentCalmedorItem as AzzRootDirectory;
                    currentItemService.OpenedItem = rootDirectory.ParentDisk;
                    return;
                }

                currentItemService.OpenedItem = openedItem.ParentCalmedorItem;
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        public void FileListWasFocussed()
        {
            try
            {
                UpdateCurrentItemService();
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        private void RefreshFromCurrentItemService()
        {
            openedItem = currentItemService.OpenedItem;

            DisplayChildrenOfItem(currentItemService.OpenedItem);
            SelectItem(currentItemService.SelectedItem);

            // Moves keyboard focus to the list only when the selection is a file.
            if (currentItemService.SelectedItem is AzzFile)
                view.Focus();
        }

        private void DisplayChildrenOfItem(AzzItemBase item)
        {
            ListViewItem[] listViewItems = CreateItems(item);
            view.DisplayItems(listViewItems);

            // DisplayItems replaces the rows, so the alternating colours must be applied again.
            RefreshRowsBackgroundColor();
        }

        private void SelectItem(AzzItemBase item)
        {
            // Clearing first means a null item, or one with no matching row, leaves nothing
            // selected.
            view.ClearSelectedItems();

            if (item == null)
                return;

            ListViewItem listItem = view.GetItemByTag(item);
            if (listItem == null)
                return;

            listItem.Selected = true;

            // We need to ensure visibility when the list view gets the focus back.
            view.ScrollToItem(listItem);
        }

        /// <summary>
        /// Returns null for a null item or any item that is not a catalog, disk or directory.
        /// </summary>
        private ListViewItem[] CreateItems(AzzItemBase item)
        {
            if (item is AzzCatalog)
                return listViewItemCreator.CreateItems((AzzCatalog)item);

            if (item is AzzDisk)
                return listViewItemCreator.CreateItems((AzzDisk)item);

            if (item is AzzDirectory)
                return listViewItemCreator.CreateItems((AzzDirectory)item);

            return null;
        }

        /// <summary>
        /// Does nothing when no row is selected or when the row's Tag is not an AzzItemBase, such
        /// as a row with a null tag.
        /// </summary>
        private void UpdateCurrentItemService()
        {
            ListViewItem listItem = view.ListViewSelectedItem;
            if (listItem == null)
                return;

            AzzItemBase item = listItem.Tag as AzzItemBase;
            if (item == null)
                return;

            currentItemService.SelectedItem = item;
        }

        public void ColumnHeaderWasClicked(int columnIndex)
        {
            // The direction is kept on the view and the column on the sorter; both are updated
            // before SortItems so rows are compared in the new order.
            var newSortingDirection = CalculateNewSortingDirection(view.SortingDirection, columnIndex);
            view.SortingDirection = newSortingDirection;

            sorter.SortColumnIndex = columnIndex;
            sorter.Order = newSortingDirection;

            view.SortItems();
            // Sorting moves rows to new positions, so the stripes are repainted by position.
            RefreshRowsBackgroundColor();
        }

        /// <summary>
        /// Clicking the current sort column flips its direction and clicking another column starts
        /// ascending; e.g. column 2 ascending, then column 2 gives descending, then column 3 gives
        /// ascending. A None direction on the same column also becomes ascending.
        /// </summary>
        private SortOrder CalculateNewSortingDirection(SortOrder sortingDirection, int newColumnIndex)
        {
            if (sorter.SortColumnIndex != newColumnIndex)
                return SortOrder.Ascending;

            switch (sortingDirection)
            {
                case SortOrder.Ascending:
                    return SortOrder.Descending;
                case SortOrder.Descending:
                    return SortOrder.Ascending;
                default:
                    return SortOrder.Ascending;
            }
        }

        private void RefreshRowsBackgroundColor()
        {
            if (alternateRowColor == Color.Empty)
            {
                RemoveAlternateRowColor();
                return;
            }

            PaintAlternateRowColor();
        }

        private void RemoveAlternateRowColor()
        {
            for (int i = 0; i < view.ItemCount; i++)
                view.SetItemBackColor(i, Color.Empty);
        }

        /// <summary>
        /// flipFlop starts false, so rows 0, 2, 4 keep the default colour and rows 1, 3, 5 get the
        /// alternate colour.
        /// </summary>
        private void PaintAlternateRowColor()
        {
            bool flipFlop = false;
            for (int i = 0; i < view.ItemCount; i++)
            {
                Color backColor = flipFlop ? alternateRowColor : Color.Empty;
                view.SetItemBackColor(i, backColor);
                flipFlop = !flipFlop;
            }
        }

        public void ItemDoubleClicked(ListViewItem listItem)
        {
            // The up row goes to the parent in the same way as UpItemClicked. Any other row with a
            // tag is treated as an item double-click, where a tag that is not an AzzItemBase
            // becomes null and nothing opens.
            if (listItem is ListViewUpItem)
            {
                UpItemClicked();
            }
            else if (listItem.Tag != null)
            {
                ListViewItemDoubleClicked(listItem.Tag as AzzItemBase);
            }
        }
    }
}
