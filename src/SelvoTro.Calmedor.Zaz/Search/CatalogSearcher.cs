using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Properties;
using SelvoTro.Calmedor.Zaz.Utils;

namespace SelvoTro.Calmedor.Zaz.Search
{
    /// <summary>
    /// Provides the functionality of searching into a catalog.
    /// </summary>
    public class CatalogSearcher : ICatalogSearcher
    {
        /// <summary>
        /// The synchronized state of the CatalogSearcher class.
        /// </summary>
        private volatile SearcherState state;

        /// <summary>
        /// The state lock object.
        /// </summary>
        private object lockState = new object();

        /// <summary>
        /// It's the catalog in which the searcher will try to find the pattern.
        /// </summary>
        AzzCatalog[] catalogs;

        /// <summary>
        /// Read by SearchAsync, which builds the matcher of the search from it.
        /// </summary>
        private string pattern;

        /// <summary>
        /// The thread of the last search, joined by WaitToComplete.
        /// </summary>
        private Thread workerThread;

        /// <summary>
        /// Set by CancelSearch and reset by SearchAsync; the worker checks it before each item.
        /// </summary>
        private volatile bool cancellationPending;

        /// <summary>
        /// The matches found since the last ProgressChanged, written only by the worker thread.
        /// </summary>
        private List<AzzItemBase> buffer;


        // Public Properties
        public SearcherState State
        {
            get { return state; }
        }

        public bool IsBusy
        {
            get { return state == SearcherState.Searching; }
        }

        public AzzCatalog[] Catalogs
        {
            get { return catalogs; }
            set { SetWhileReady(ref catalogs, value, "Catalogs"); }
        }

        public string Pattern
        {
            get { return pattern; }
            set { SetWhileReady(ref pattern, value, "Pattern"); }
        }

        /// <summary>
        /// Chooses whether Pattern is read as plain text, wildcards or a regular expression.
        /// </summary>
        public SearchPatternType PatternType
        {
            get { return patternType; }
            set { SetWhileReady(ref patternType, value, "PatternType"); }
        }

        /// <summary>
        /// If set to true, the search will ignore case missmatch.
        /// </summary>
        public bool IgnoreCase
        {
            get { return ignoreCase; }
            set { SetWhileReady(ref ignoreCase, value, "IgnoreCase"); }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Catalog.Name member.
        /// </summary>
        public bool SearchCatalogName
        {
            get { return searchCatalogName; }
            set { SetWhileReady(ref searchCatalogName, value, "SearchCatalogName"); }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Catalog.Description member.
        /// </summary>
        public bool SearchCatalogDescription
        {
            get { return searchCatalogDescription; }
            set { SetWhileReady(ref searchCatalogDescription, value, "SearchCatalogDescription"); }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Disk.Name member.
        /// </summary>
        public bool SearchDiskName
        {
            get { return searchDiskName; }
            set { SetWhileReady(ref searchDiskName, value, "SearchDiskName"); }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Disk.Description member.
        /// </summary>
        public bool SearchDiskDescription
        {
            get { return searchDiskDescription; }
            set { SetWhileReady(ref searchDiskDescription, value, "SearchDiskDescription"); }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Description member of other catalog entities (Directory, File etc).
        /// </summary>
        public bool SearchDescriptions
        {
            get { return searchDescriptions; }
            set { SetWhileReady(ref searchDescriptions, value, "SearchDescriptions"); }
        }

        /// <summary>
        /// How many directory levels below each disk's root directory are searched; 0 searches
        /// only the root directory and its files. The default, int.MaxValue, means unlimited.
        /// </summary>
        public int DirectoryDepth
        {
            get { return directoryDepth; }
            set { SetWhileReady(ref directoryDepth, value, "DirectoryDepth"); }
        }

        /// <summary>
        /// How many matches are collected before they are reported through ProgressChanged.
        /// </summary>
        public int BufferSize
        {
            get { return bufferSize; }
            set { SetWhileReady(ref bufferSize, value, "BufferSize"); }
        }

        private volatile string statusText;
        /// <summary>
        /// A human readable string that describes the status of the search.
        /// </summary>
        public string StatusText
        {
            get
            {
                return statusText;
            }
        }

        /// <summary>
        /// Sets StatusText and posts StatusTextChanged to the thread that started the search.
        /// </summary>
        private void SetStatusText(string value, SearchState searchState)
        {
            statusText = value;
            searchState.asyncOperation.Post(e => OnStatusTextChanged((StatusTextChangedEventArgs)e), new StatusTextChangedEventArgs(value));
        }

        private volatile int totalItemsCount;
        private volatile int searchedItemsCount;

        private SearchPatternType patternType = SearchPatternType.PlainText;
        private int directoryDepth = int.MaxValue;
        private int bufferSize = 100;
        private bool ignoreCase = true;
        private bool searchCatalogName = true;
        private bool searchCatalogDescription = true;
        private bool searchDiskName = true;
        private bool searchDiskDescription = true;
        private bool searchDescriptions = true;


        /// <summary>
        /// Sets a field unless a search runs. The check and the change happen under the state
        /// lock, so the worker never sees a setting replaced under it.
        /// </summary>
        private void SetWhileReady<T>(ref T field, T value, string propertyName)
        {
            lock (lockState)
            {
                if (state == SearcherState.Searching)
                    throw new PropertySetWhileRunningException(propertyName);

                field = value;
            }
        }

        /// <summary>
        /// Creates the buffer for BufferSize matches. SearchAsync calls it before every search, so
        /// callers need not.
        /// </summary>
        public void InitializeBuffer()
        {
            SetWhileReady(ref buffer, new List<AzzItemBase>(bufferSize), "BufferSize");
        }


        #region Progress
        /// <summary>
        /// Specifies the percentage of operaion that is done. It is updated from time to time (not continuously).
        /// Must be a number between 0 and 100.
        /// </summary>
        private volatile int progressPercent;

        private void IncrementProgress(SearchState searchState)
        {
            // Written only by the worker thread once a search is running.
            searchedItemsCount++;

            // Example: 50 of 101 items gives Ceiling(5000 / 101.0) = 50. The total is never 0
            // here, because the catalog being searched counts one unit.
            int newProgress = (int)Math.Ceiling(searchedItemsCount * 100.0 / totalItemsCount);
            // ProgressChanged is raised only when the whole percent changes, not for every item.
            if (progressPercent != newProgress)
            {
                progressPercent = newProgress;
                ReportProgress(searchState);
            }
        }

        /// <summary>
        /// Posts ProgressChanged with the matches buffered since the last report (null if there
        /// are none) and empties the buffer.
        /// </summary>
        private void ReportProgress(SearchState searchState)
        {
            AzzItemBase[] matchedItems = buffer.Count == 0 ? null : buffer.ToArray();
            buffer.Clear();
            searchState.asyncOperation.Post(e => OnProgressChanged((SearchProgressChangedEventArgs)e), new SearchProgressChangedEventArgs(progressPercent, matchedItems));
        }
        #endregion

        private volatile int matchedItemsCount;
        public int MatchedItemsCount
        {
            get
            {
                return matchedItemsCount;
            }
        }


        // The events are posted through the AsyncOperation of the search, so they are raised on
        // the thread (the synchronization context) that called SearchAsync.
        public event EventHandler SearchStarted;
        protected virtual void OnSearchStarted(EventArgs e)
        {
            if (SearchStarted != null)
                SearchStarted(this, e);
        }


        public event EventHandler<StatusTextChangedEventArgs> StatusTextChanged;
        protected virtual void OnStatusTextChanged(StatusTextChangedEventArgs e)
        {
            if (StatusTextChanged != null)
                StatusTextChanged(this, e);
        }


        public event EventHandler<SearchProgressChangedEventArgs> ProgressChanged;
        protected virtual void OnProgressChanged(SearchProgressChangedEventArgs e)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, e);
        }


        public event EventHandler<SearchCompletedEventArgs> SearchCompleted;
        protected virtual void OnSearchCompleted(SearchCompletedEventArgs e)
        {
            if (SearchCompleted != null)
                SearchCompleted(this, e);
        }


        public void SearchAsync()
        {
            if (pattern == null)
                throw new SearcherException(SearcherResources.InternalError_PatternIsNull);
            // An empty pattern would match every name, because IndexOf of an empty string returns
            // 0.
            if (pattern.Length == 0)
                throw new SearcherException(SearcherResources.InternalError_PatternIsEmpty);
            if (catalogs == null)
                throw new SearcherException(SearcherResources.InternalError_CatalogsListIsNull);

            // Read once per search; the setters refuse changes while it runs. An invalid regular
            // expression throws here, before the search starts.
            SearchState searchState = new SearchState();
            searchState.ignoreCase = ignoreCase;
            searchState.stringComparison = ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture;
            searchState.matcher = CreateMatcher(searchState);
            searchState.directoryDepth = directoryDepth;

            // We need to do this operation which needs to be syncrhonized.
            lock (lockState)
            {
                // The check and the switch to Searching happen under one lock, so two concurrent
                // SearchAsync calls cannot both begin a search. The later one gets SearcherException.
                if (state != SearcherState.Ready)
                    throw new SearcherException(SearcherResources.InternalError_SearcherIsAlreadyRunning);

                // Still Ready here, so the buffer may be replaced; the app never calls
                // InitializeBuffer itself.
                InitializeBuffer();
                state = SearcherState.Searching;
            }

            try
            {
                // Counters are reset before the thread starts, so the worker sees fresh values.
                cancellationPending = false;
                progressPercent = 0;
                searchedItemsCount = 0;
                matchedItemsCount = 0;

                // The totals read below come from each catalog's last CheckIntegrity.
                totalItemsCount = 0;
                // One unit per catalog, per disk, per root directory, per directory and per file.
                // Example: one catalog with 2 disks, 10 directories below their roots and 88 files
                // gives 1 + 2 + 2 + 10 + 88 = 103.
                foreach (AzzCatalog catalog in catalogs)
                    totalItemsCount += 1 + 2 * catalog.DiskCount + catalog.TotalDirectories + catalog.TotalFiles;

                // The first events are posted here, from the calling thread.
                searchState.asyncOperation = AsyncOperationManager.CreateOperation(null);
                searchState.asyncOperation.Post(e => OnSearchStarted(EventArgs.Empty), null);
                SetStatusText(SearcherResources.StatusText_Searching, searchState);
                ReportProgress(searchState);

                workerThread = new Thread(() => Search(searchState));
                workerThread.Name = "Catalog Searcher";
                // A background thread, so an unfinished search does not keep the process alive.
                workerThread.IsBackground = true;
                workerThread.Start();
            }
            catch
            {
                // If the thread could not be created or started, state goes back to Ready so a
                // later SearchAsync can still run.
                lock (lockState)
                {
                    state = SearcherState.Ready;
                }

                throw;
            }
        }

        /// <summary>
        /// Asks the running search to stop; it ends with a SearchCompleted whose Cancelled is true.
        /// </summary>
        public void CancelSearch()
        {
            cancellationPending = true;
        }

        /// <summary>
        /// Blocks the calling thread until the worker thread of the last search ends.
        /// </summary>
        public void WaitToComplete()
        {
            Thread thread = workerThread;
            if (thread != null)
                thread.Join();
        }

        /// <summary>
        /// Builds the matcher for Pattern as PatternType says.
        /// </summary>
        private ITextMatcher CreateMatcher(SearchState searchState)
        {
            RegexOptions options = searchState.ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;

            switch (patternType)
            {
                case SearchPatternType.Wildcards:
                    // WildcardRegex gives an anchored expression, so the whole text must match.
                    return new RegexMatcher(WildcardRegex.WildcardToRegex(pattern), options);

                case SearchPatternType.RegEx:
                    return new RegexMatcher(pattern, options);

                default:
                    return new PlainTextMatcher(pattern, searchState.stringComparison);
            }
        }

        private void Search(SearchState searchState)
        {
            Exception error = null;
            bool cancelled = false;
            try
            {
                foreach (AzzCatalog catalog in catalogs)
                {
                    SearchCatalog(catalog, searchState);
                }
            }
            catch (OperationCanceledException)
            {
                // Thrown by SearchItem once CancelSearch was called.
                cancelled = true;
            }
            catch (Exception exception)
            {
                // Any other exception ends the whole search. It is passed to SearchCompleted as
                // its Error.
                error = exception;
            }

            // Progress reaches 100 even when the search stopped early, and the matches still in
            // the buffer are reported with it.
            progressPercent = 100;
            ReportProgress(searchState);
            SetStatusText(string.Format(cancelled ? SearcherResources.StatusText_SearchCanceled : SearcherResources.StatusText_SearchFinished, matchedItemsCount), searchState);

            // State returns to Ready before SearchCompleted is raised, so a handler may call
            // SearchAsync again.
            lock (lockState)
            {
                state = SearcherState.Ready;
            }

            searchState.asyncOperation.PostOperationCompleted(e => OnSearchCompleted((SearchCompletedEventArgs)e), cancelled ? new SearchCompletedEventArgs(true) : new SearchCompletedEventArgs(error));
        }

        private void SearchCatalog(AzzCatalog catalog, SearchState searchState)
        {
            SetStatusText(string.Format(SearcherResources.StatusText_SearchingCatalog, catalog.Name), searchState);

            SearchItem(catalog, searchCatalogName, searchCatalogDescription, searchState);

            foreach (AzzDisk disk in catalog.GetDisks())
            {
                SearchDisk(disk, searchState);
            }
        }

        private void SearchDisk(AzzDisk disk, SearchState searchState)
        {
            SetStatusText(string.Format(SearcherResources.StatusText_SearchingDisk, disk.Name), searchState);

            SearchItem(disk, searchDiskName, searchDiskDescription, searchState);

            // A disk that was never scanned has no root directory.
            if (disk.RootDirectory != null)
                SearchDirectory(disk.RootDirectory, 0, searchState);
        }

        private void SearchDirectory(AzzDirectory dir, int depth, SearchState searchState)
        {
            // Directory and file names are always searched; no flag controls them.
            SearchItem(dir, true, searchDescriptions, searchState);

            // Files come before sub-directories, so within each directory their matches are
            // reported first.
            IEnumerator<AzzFile> filesEnumerator = dir.GetFilesEnumerator();
            while (filesEnumerator.MoveNext())
            {
                SearchItem(filesEnumerator.Current, true, searchDescriptions, searchState);
            }

            // The root directory is depth 0; directories deeper than DirectoryDepth are skipped.
            if (depth >= searchState.directoryDepth)
                return;

            IEnumerator<AzzDirectory> dirsEnumerator = dir.GetDirsEnumerator();
            while (dirsEnumerator.MoveNext())
            {
                // Recursion depth follows the folder depth of the disk.
                SearchDirectory(dirsEnumerator.Current, depth + 1, searchState);
            }
        }

        /// <summary>
        /// Matches the name and then the description of one item, as the flags say, and counts it
        /// in the progress.
        /// </summary>
        private void SearchItem(AzzItemBase item, bool searchName, bool searchDescription, SearchState searchState)
        {
            // Checked before each item, so a cancelled search stops at the next one.
            if (cancellationPending)
                throw new OperationCanceledException();

            // The description is tried only when the name does not match, so an item whose name
            // and description both match is reported and counted once.
            if ((searchName && item.Name != null && searchState.matcher.IsMatch(item.Name))
                || (searchDescription && item.Description != null && searchState.matcher.IsMatch(item.Description)))
            {
                matchedItemsCount++;
                buffer.Add(item);
                // The buffered matches are reported once BufferSize of them are collected.
                if (buffer.Count >= bufferSize)
                    ReportProgress(searchState);
            }

            // Counted whether or not it matched, one unit per item, in line with the total
            // computed in SearchAsync.
            IncrementProgress(searchState);
        }
    }
}
