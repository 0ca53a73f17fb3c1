/*
 * Drives the catalog search window: it copies the searcher's settings into the view, starts or
 * cancels an asynchronous search from one button, and fills a results table bound to the view's
 * grid from searcher progress events. Searcher event handlers are attached when the view is
 * assigned and detached only when the window may actually close. While a search runs, a close
 * request cancels the search and is finished later by the completion handler. Double-clicking a
 * result sets the current item service's selection and hides the window. ViewShown must run before
 * the search, cell and close handlers; otherwise they throw ViewNotShownException.
 */
using System;
using System.Data;
using System.Threading;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Search;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class SearchPresenter : WindowPresenterBase<ISearchView>
    {
        /// <summary>
        /// Set at the end of ViewShown; the search button, cell double-click and closed handlers
        /// throw ViewNotShownException while it is false.
        /// </summary>
        private bool viewShown;
        private readonly IOpenedCatalogs openedCatalogs;
        private readonly ICurrentItemService currentItemService;
        private readonly ICatalogSearcher catalogSearcher;

        /// <summary>
        /// Filled by progress events and cleared before each new search.
        /// </summary>
        private readonly SearchResultsDataTable results;
        /// <summary>
        /// The table's DefaultView, given to the grid; rows added to or cleared from results show
        /// through it, and grid row indexes refer to its order.
        /// </summary>
        private readonly DataView resultsDataView;

        /// <summary>
        /// Marked volatile so each read sees the latest write even across threads. Set by
        /// ViewClosing while a search runs and cleared by HandleSearchCompleted when it closes the
        /// view.
        /// </summary>
        private volatile bool closeWasRequested;

        #region Constructor

        public SearchPresenter(IMessagesService messagesService, IOpenedCatalogs openedCatalogs, ICurrentItemService currentItemService, ICatalogSearcher catalogSearcher)
            : base(messagesService)
        {
            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");

            if (currentItemService == null)
                throw new ArgumentNullException("currentItemService");

            if (catalogSearcher == null)
                throw new ArgumentNullException("catalogSearcher");

            this.openedCatalogs = openedCatalogs;
            this.currentItemService = currentItemService;
            this.catalogSearcher = catalogSearcher;

            results = new SearchResultsDataTable();
            resultsDataView = results.DefaultView;
        }

        #endregion

        protected override void OnViewAssigned(EventArgs e)
        {
            // Subscribes before the base handling runs, so the handlers are attached as soon as a
            // view exists.
            SubscribeToSearcherEvents();
            
            base.OnViewAssigned(e);
        }

        #region State update methods

        private void SetStatusText(string statusText)
        {
            view.StatusText = statusText;
        }

        #endregion

        #region Searcher event handlers

        private void HandleSearchStarted(object sender, EventArgs e)
        {
            try
            {
                // StartNewSearch disabled the button; it comes back as a Stop button so the
                // running search can be cancelled.
                view.SearchButtonText = SearchResources.SearchWindow_StopButtonText;
                view.SearchButtonEnabled = true;
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        private void HandleSearcherStatusTextChanged(object sender, StatusTextChangedEventArgs e)
        {
            try
            {
                SetStatusText(e.StatusText);
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        private void HandleSearcherProgressChanged(object sender, SearchProgressChangedEventArgs e)
        {
            try
            {
                view.ProgressPercent = e.ProgressPercentage;

                // Each matched item is tested as directory, file, disk, then catalog and added
                // through the first type that matches; items of any other type are skipped.
                if (e.MatchedItems != null)
                    foreach (AzzItemBase matchedItem in e.MatchedItems)
                    {
                        AzzDirectory directory = matchedItem as AzzDirectory;
                        if (directory != null)
                        {
                            results.AddDirectory(directory);
                            continue;
                        }

                        AzzFile file = matchedItem as AzzFile;
                        if (file != null)
                        {
                            results.AddFile(file);
                            continue;
                        }

                        AzzDisk disk = matchedItem as AzzDisk;
                        if (disk != null)
                        {
                            results.AddDisk(disk);
                            continue;
                        }

                        AzzCatalog catalog = matchedItem as AzzCatalog;
                        if (catalog != null)
                        {
                            results.AddCatalog(catalog);
                            continue;
                        }
                    }
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        private void HandleSearchCompleted(object sender, SearchCompletedEventArgs e)
        {
            try
            {
                Thread.Sleep(200); // wait for background thread to end.

                view.ProgressBarVisible = false;
                view.SearchPatternEnabled = true;
                view.SearchOptionsEnabled = true;
                view.SearchButtonText = SearchResources.SearchWindow_SearchButtonText;

                // A cancelled search shows no error, even if Error is set.
                if (!e.Cancelled && e.Error != null)
                {
                    messagesService.DisplayError(e.Error);
                }

                view.FocusSearchPattern();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
            finally
            {
                // In finally so a close requested during the search still happens even if
                // restoring the controls above throws.
                if (closeWasRequested)
                {
                    closeWasRequested = false;
                    view.CloseView();
                }
            }
        }

        #endregion

        #region View event handling

        public void ViewShown()
        {
            try
            {
                view.SearchButtonText = SearchResources.SearchWindow_SearchButtonText;
                view.SearchButtonEnabled = true;
                view.SearchPatternEnabled = true;
                view.SearchOptionsEnabled = true;

                // Copies the searcher's current settings into the view, so reopening the window
                // shows the last search settings.
                RefreshViewFromSearcher();

                InitializeViewWith(resultsDataView);

                view.FocusSearchPattern();

                viewShown = true;
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        private void RefreshViewFromSearcher()
        {
            view.SearchPattern = catalogSearcher.Pattern;

            // A pattern type outside these three leaves the radio buttons as they are.
            switch (catalogSearcher.PatternType)
            {
                case SearchPatternType.PlainText:
                    view.PatternTypePlainTextChecked = true;
                    break;

                case SearchPatternType.Wildcards:
                    view.PatternTypeWildcardsChecked = true;
                    break;

                case SearchPatternType.RegEx:
                    view.PatternTypeRegExChecked = true;
                    break;
            }

            // The view shows "match case", the inverse of the searcher's IgnoreCase.
            view.MatchCaseChecked = !catalogSearcher.IgnoreCase;
            view.SearchCatalogNamesChecked = catalogSearcher.SearchCatalogName;
            view.SearchDiskNamesChecked = catalogSearcher.SearchDiskName;
            view.SearchDescriptionsChecked = catalogSearcher.SearchDescriptions;
            view.SearchCatalogDescriptionsChecked = catalogSearcher.SearchCatalogDescription;
            view.SearchDiskDescriptionsChecked = catalogSearcher.SearchDiskDescription;
        }

        private void InitializeViewWith(DataView resultsDataView)
        {
            view.SearchResults = resultsDataView;

            // The icon column has an empty header.
            view.SetColumnHeaderText(SearchResultsDataTable.ICON_COLUMN_NAME, string.Empty);
            view.SetColumnHeaderText(SearchResultsDataTable.NAME_COLUMN_NAME, SearchResources.SearchWindow_ColumnName_Name);
            view.SetColumnHeaderText(SearchResultsDataTable.SIZE_COLUMN_NAME, SearchResources.SearchWindow_ColumnName_Size);
            view.SetColumnHeaderText(SearchResultsDataTable.DISK_NAME_COLUMN_NAME, SearchResources.SearchWindow_ColumnName_DiskName);
            view.SetColumnHeaderText(SearchResultsDataTable.CATALOG_NAME_COLUMN_NAME, SearchResources.SearchWindow_ColumnName_CatalogName);
            view.SetColumnHeaderText(SearchResultsDataTable.FULL_NAME_COLUMN_NAME, SearchResources.SearchWindow_ColumnName_FullName);

            view.SetColumnWidth(SearchResultsDataTable.ICON_COLUMN_NAME, 25);
            view.SetColumnWidth(SearchResultsDataTable.NAME_COLUMN_NAME, 200);
            view.SetColumnWidth(SearchResultsDataTable.SIZE_COLUMN_NAME, 100);
            view.SetColumnWidth(SearchResultsDataTable.DISK_NAME_COLUMN_NAME, 130);
            view.SetColumnWidth(SearchResultsDataTable.CATALOG_NAME_COLUMN_NAME, 130);
            view.SetColumnWidth(SearchResultsDataTable.FULL_NAME_COLUMN_NAME, 300);

            view.SetColumnPadding(SearchResultsDataTable.ICON_COLUMN_NAME, 4, 0, 0, 0);
            view.SetColumnPadding(SearchResultsDataTable.NAME_COLUMN_NAME, 0, 0, 4, 0);
            view.SetColumnPadding(SearchResultsDataTable.SIZE_COLUMN_NAME, 4, 0, 4, 0);
            view.SetColumnPadding(SearchResultsDataTable.DISK_NAME_COLUMN_NAME, 4, 0, 4, 0);
            view.SetColumnPadding(SearchResultsDataTable.CATALOG_NAME_COLUMN_NAME, 4, 0, 4, 0);
            view.SetColumnPadding(SearchResultsDataTable.FULL_NAME_COLUMN_NAME, 4, 0, 4, 0);
            
            view.SetColumnHorizontalAlignment(SearchResultsDataTable.ICON_COLUMN_NAME, TextAlign.Center);
            view.SetColumnHorizontalAlignment(SearchResultsDataTable.NAME_COLUMN_NAME, TextAlign.Left);
            view.SetColumnHorizontalAlignment(SearchResultsDataTable.SIZE_COLUMN_NAME, TextAlign.Center);
            view.SetColumnHorizontalAlignment(SearchResultsDataTable.DISK_NAME_COLUMN_NAME, TextAlign.Left);
            view.SetColumnHorizontalAlignment(SearchResultsDataTable.CATALOG_NAME_COLUMN_NAME, TextAlign.Left);
            view.SetColumnHorizontalAlignment(SearchResultsDataTable.FULL_NAME_COLUMN_NAME, TextAlign.Left);

            // The item column holds the catalog object each row stands for; it stays hidden but
            // CellDoubleClicked reads it.
            view.SetColumnFixed(SearchResultsDataTable.ICON_COLUMN_NAME, true);
            view.SetColumnVisible(SearchResultsDataTable.ITEM_COLUMN_NAME, false);
        }

        public override void ViewWasClosed()
        {
            // Checked outside the try, so this exception goes to the caller instead of being
            // shown.
            if (!viewShown)
                throw new ViewNotShownException();

            try
            {
                OnViewClosed(EventArgs.Empty);
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void SearchButtonClicked()
        {
            if (!viewShown)
                throw new ViewNotShownException();

            try
            {
                // One button both starts and stops: while searching a click cancels, otherwise it
                // tries a new search.
                if (catalogSearcher.State == SearcherState.Searching)
                    StopCurrentSearch();
                else
                    AttemptToStartNewSearch();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);

                // Re-enables the controls because DisableGui may already have run before the
                // failure.
                EnableGui();
            }
        }

        private void StopCurrentSearch()
        {
            catalogSearcher.CancelSearch();
        }

        private void AttemptToStartNewSearch()
        {
            // An empty or null pattern shows a message and starts nothing; the controls are left
            // enabled.
            if (string.IsNullOrEmpty(view.SearchPattern))
            {
                messagesService.DisplayMessage(SearchResources.SearchWindow_Error_SearchTextMissing);
                return;
            }

            StartNewSearch();
        }

        private void StartNewSearch()
        {
            // Controls are disabled and old results cleared before the searcher is configured and
            // started; HandleSearchStarted then re-enables the button.
            DisableGui();
            ClearCurrentResults();

            PrepareSearcherForNewSearch();

            catalogSearcher.SearchAsync();
        }

        private void ClearCurrentResults()
        {
            results.Clear();
        }

        private void PrepareSearcherForNewSearch()
        {
            // The catalogs to search are taken fresh from the opened catalogs at each start.
            catalogSearcher.Catalogs = openedCatalogs.GetCatalogs();

            // If no pattern type is checked, plain text is used.
            if (view.PatternTypePlainTextChecked)
                catalogSearcher.PatternType = SearchPatternType.PlainText;
            else if (view.PatternTypeWildcardsChecked)
                catalogSearcher.PatternType = SearchPatternType.Wildcards;
            else if (view.PatternTypeRegExChecked)
                catalogSearcher.PatternType = SearchPatternType.RegEx;
            else
                catalogSearcher.PatternType = SearchPatternType.PlainText;

            catalogSearcher.IgnoreCase = !view.MatchCaseChecked;
            catalogSearcher.SearchCatalogName = view.SearchCatalogNamesChecked;
            catalogSearcher.SearchDiskName = view.SearchDiskNamesChecked;
            catalogSearcher.SearchDescriptions = view.SearchDescriptionsChecked;
            catalogSearcher.SearchCatalogDescription = view.SearchCatalogDescriptionsChecked;
            catalogSearcher.SearchDiskDescription = view.SearchDiskDescriptionsChecked;

            // The pattern is set last, after the options.
            catalogSearcher.Pattern = view.SearchPattern;
        }

        private void EnableGui()
        {
            view.SearchPatternEnabled = true;
            view.SearchButtonEnabled = true;
            view.SearchOptionsEnabled = true;
            view.ProgressBarVisible = false;
        }

        private void DisableGui()
        {
            view.SearchPatternEnabled = false;
            view.SearchButtonEnabled = false;
            view.SearchOptionsEnabled = false;
            view.ProgressBarVisible = true;
        }

        public void CellDoubleClicked(int rowIndex, int columnIndex)
        {
            if (!viewShown)
                throw new ViewNotShownException();

            try
            {
                // rowIndex is taken in DataView order, so a sorted grid still maps to the right
                // row; an out-of-range index throws and is shown as an error.
                DataRow r = resultsDataView[rowIndex].Row;

                // Reads the hidden item column and casts it to the catalog item base type.
                AzzItemBase item = (AzzItemBase)r[SearchResultsDataTable.ITEM_COLUMN_NAME];
                currentItemService.SelectedItem = item;
                // Hides rather than closes, so the results stay for the next showing.
                view.HideView();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void HideButtonClicked()
        {
            try
            {
                view.HideView();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public bool ViewClosing()
        {
            try
            {
                // Closing during a search is refused: the search is cancelled and the close is
                // marked as pending, and HandleSearchCompleted closes the view once the search
                // ends.
                if (catalogSearcher.State == SearcherState.Searching)
                {
                    catalogSearcher.CancelSearch();

                    closeWasRequested = true;

                    return false;
                }

                // Unsubscribes only when closing is allowed, so the completion handler is still
                // attached to finish a pending close.
                UnsubscribeFromSearcherEvents();

                return true;
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);

                // An error while closing keeps the window open.
                return false;
            }
        }

        #endregion

        #region Manage searcher event subscriptions

        void SubscribeToSearcherEvents()
        {
            catalogSearcher.SearchStarted += HandleSearchStarted;
            catalogSearcher.StatusTextChanged += HandleSearcherStatusTextChanged;
            catalogSearcher.ProgressChanged += HandleSearcherProgressChanged;
            catalogSearcher.SearchCompleted += HandleSearchCompleted;
        }

        /// <summary>
        /// Must detach exactly the handlers attached in SubscribeToSearcherEvents, or the searcher
        /// keeps calling into this presenter after the window closes.
        /// </summary>
        void UnsubscribeFromSearcherEvents()
        {
            catalogSearcher.SearchStarted -= HandleSearchStarted;
            catalogSearcher.StatusTextChanged -= HandleSearcherStatusTextChanged;
            catalogSearcher.ProgressChanged -= HandleSearcherProgressChanged;
            catalogSearcher.SearchCompleted -= HandleSearchCompleted;
        }

        #endregion
    }
}
