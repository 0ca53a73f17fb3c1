using System;
using System.Threading;

namespace SelvoTro.Zaz.Search
{
    /// <summary>
    /// Provides the functionality of searching into a catalog.
    /// </summary>
    public class Searcher
    {
        /// <summary>
        /// The synchronized state of the Searcher class.
        /// </summary>
        private volatile SearcherState state;

        /// <summary>
        /// The state lock object.
        /// </summary>
        private object lock_state = new object();

        /// <summary>
        /// It's the catalog in which the searcher will try to find the pattern.
        /// </summary>
        AzzCatalog[] catalogs;

        /// <summary>
        /// Set by Start before the worker thread begins, and only read by the worker after that.
        /// </summary>
        private volatile string searchedPattern;


        // Public Properties
        public SearcherState State
        {
            get { return state; }
        }

        public AzzCatalog[] Catalogs
        {
            set
            {
                // The change is ignored while a search is Working, so the worker never sees the
                // array replaced under it.
                lock (lock_state)
                {
                    if (state == SearcherState.Ready)
                        catalogs = value;
                }
            }
        }

        public string SearchedPattern
        {
            get { return searchedPattern; }
        }

        public Exception Error
        {
            get { return error; }
        }

        /// <summary>
        /// If set to true, the search will ignore case missmatch.
        /// </summary>
        public bool IgnoreCase
        {
            get { return ignoreCase; }
            set { ignoreCase = value; }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Catalog.Name member.
        /// </summary>
        public bool SearchCatalogName
        {
            get { return searchCatalogName; }
            set { searchCatalogName = value; }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Catalog.Description member.
        /// </summary>
        public bool SearchCatalogDescription
        {
            get { return searchCatalogDescription; }
            set { searchCatalogDescription = value; }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Disk.Name member.
        /// </summary>
        public bool SearchDiskName
        {
            get { return searchDiskName; }
            set { searchDiskName = value; }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Disk.Description member.
        /// </summary>
        public bool SearchDiskDescription
        {
            get { return searchDiskDescription; }
            set { searchDiskDescription = value; }
        }

        /// <summary>
        /// If set to true, the search will be performed on the Description member of other catalog entities (Directory, File etc).
        /// </summary>
        public bool SearchDescriptions
        {
            get { return searchDescriptions; }
            set { searchDescriptions = value; }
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
            // Raises StatusTextChanged on the setting thread, which is the worker thread during a
            // search. Windows Forms handlers must marshal to the UI thread. Exceptions thrown by
            // handlers are swallowed so they cannot stop the search.
            private set
            {
                statusText = value;
                try
                {
                    OnStatusTextChanged(EventArgs.Empty);
                }
                catch
                { }
            }
        }

        private volatile System.Exception error;

        private volatile int totalItemsCount;
        private volatile int searchedItemsCount;

        private volatile bool ignoreCase = true;
        private volatile bool searchCatalogName = true;
        private volatile bool searchCatalogDescription = true;
        private volatile bool searchDiskName = true;
        private volatile bool searchDiskDescription = true;
        private volatile bool searchDescriptions = true;


        /// <summary>
        /// Initializes a new instance of the Searcher class.
        /// </summary>
        /// <param name="catalogs">The catalogs in which to search.</param>
        public Searcher(AzzCatalog[] catalogs)
        {
            // The totals read below come from each catalog's last CheckIntegrity.
            if (catalogs == null)
                throw new ArgumentNullException("catalogs");

            this.catalogs = catalogs;

            totalItemsCount = 0;
            // One unit per catalog, per disk, per directory and per file. Example: one catalog
            // with 2 disks, 10 directories and 88 files gives 1 + 2 + 10 + 88 = 101.
            foreach (AzzCatalog catalog in catalogs)
                totalItemsCount += 1 + catalog.Disks.Count + catalog.TotalDirs + catalog.TotalFiles;
        }


        #region Progress
        private volatile int progressPercent;
        /// <summary>
        /// Specifies the percentage of operaion that is done. The property is updated from time to time (not continuously).
        /// Must be a number between 0 and 100.
        /// </summary>
        public int ProgressPercent
        {
            get
            {
                return progressPercent;
            }
            private set
            {
                progressPercent = value;
                try
                {
                    OnProgressChanged(EventArgs.Empty);
                }
                catch
                {}
            }
        }

        private void IncrementProgress()
        {
            // Written only by the worker thread once a search is running.
            searchedItemsCount++;

            // Example: 50 of 101 items gives 5000 / 101 = 49.
            int newProgress = (int)Math.Ceiling((double)(searchedItemsCount * 100 / totalItemsCount));
            // ProgressChanged is raised only when the whole percent changes, not for every item.
            if (progressPercent != newProgress)
            {
                ProgressPercent = newProgress;
            }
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


        public event EventHandler StatusTextChanged;
        protected virtual void OnStatusTextChanged(EventArgs e)
        {
            if (StatusTextChanged != null)
                StatusTextChanged(this, e);
        }


        public event EventHandler ProgressChanged;
        protected virtual void OnProgressChanged(EventArgs e)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, e);
        }


        public event MatchFoundHandler MatchFound;
        protected virtual void OnMatchFound(MatchFoundEventArgs e)
        {
            if (MatchFound != null)
                MatchFound(this, e);
        }


        public event SearchFinishedHandler SearchFinished;
        protected virtual void OnSearchFinished(SearchFinishedEventArgs e)
        {
            if (SearchFinished != null)
                SearchFinished(this, e);
        }


        public void Start(string pattern)
        {
            if (null == pattern)
                throw new ArgumentNullException("pattern");
            // An empty pattern would match every name, because IndexOf of an empty string returns
            // 0.
            if (pattern.Length == 0)
                throw new ArgumentException("The pattern to be searched cannot be empty string.", "pattern");

            // We need to do this operation which needs to be syncrhonized.
            lock (lock_state)
            {
                // The check and the switch to Working happen under one lock, so two concurrent
                // Start calls cannot both begin a search. The later one gets SearcherException.
                if (state != SearcherState.Ready)
                    throw new SearcherException("The searcher is not ready for a new search yet.");
                else
                    state = SearcherState.Working;
            }

            Thread workinThread;
            try
            {
                // Counters are reset before the thread starts, so the worker sees fresh values.
                // The StatusText and ProgressPercent events fire here on the calling thread.
                this.searchedPattern = pattern;
                error = null;
                StatusText = string.Empty;
                ProgressPercent = 0;
                searchedItemsCount = 0;
                matchedItemsCount = 0;

                workinThread = new Thread(new ThreadStart(WorkerThread));
                workinThread.Name = "Catalog Searcher";
                // A background thread, so an unfinished search does not keep the process alive.
                workinThread.IsBackground = true;
                workinThread.Start();
            }
            catch
            {
                // If the thread could not be created or started, state goes back to Ready so a
                // later Start can still run.
                lock (lock_state)
                {
                    state = SearcherState.Ready;
                }

                throw;
            }
        }

        private void WorkerThread()
        {
            try
            {
                // Read once per search, so changing IgnoreCase mid-search applies only to the next
                // Start. The other Search flags are read for each item.
                StringComparison stringComparison = ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture;

                foreach (AzzCatalog catalog in catalogs)
                {
                    SearchCatalog(catalog, stringComparison);
                }
            }
            catch (Exception exception)
            {
                // Any exception ends the whole search. It is kept in Error and passed to
                // SearchFinished.
                error = exception;
            }
            finally
            {
                // Progress reaches 100 even when the search stopped early.
                ProgressPercent = 100;

                // State returns to Ready before SearchFinished is raised, so a handler may call
                // Start again.
                lock (lock_state)
                {
                    state = SearcherState.Ready;
                }

                StatusText = string.Format("Search finished. {0} items found.", matchedItemsCount);

                try
                {
                    OnSearchFinished(new SearchFinishedEventArgs(error));
                }
                catch
                {
                }
            }
        }

        private void SearchCatalog(AzzCatalog catalog, StringComparison stringComparison)
        {
            StatusText = string.Format("Catalog '{0}'", catalog.Name);

            // The else-if means an item whose name and description both match is reported and
            // counted once.
            if (searchCatalogName && catalog.Name != null && catalog.Name.IndexOf(searchedPattern, stringComparison) != -1)
            {
                matchedItemsCount++;
                try
                {
                    OnMatchFound(new MatchFoundEventArgs(catalog));
                }
                catch
                { }
            }
            else if (searchCatalogDescription && catalog.Description != null && catalog.Description.IndexOf(searchedPattern, stringComparison) != -1)
            {
                matchedItemsCount++;
                try
                {
                    OnMatchFound(new MatchFoundEventArgs(catalog));
                }
                catch
                { }
            }

            // Counted whether or not it matched, one unit per catalog, in line with the total
            // computed in the constructor.
            IncrementProgress();

            foreach (AzzDisk disk in catalog.Disks)
            {
                SearchDisk(disk, stringComparison);
            }
        }

        private void SearchDisk(AzzDisk disk, StringComparison stringComparison)
        {
            StatusText = string.Format("Disk '{0}'", disk.Name);

            if (searchDiskName && disk.Name != null && disk.Name.IndexOf(searchedPattern, stringComparison) != -1)
            {
                matchedItemsCount++;
                try
                {
                    OnMatchFound(new MatchFoundEventArgs(disk));
                }
                catch
                { }
            }
            else if (searchDiskDescription && disk.Description != null && disk.Description.IndexOf(searchedPattern, stringComparison) != -1)
            {
                matchedItemsCount++;
                try
                {
                    OnMatchFound(new MatchFoundEventArgs(disk));
                }
                catch
                { }
            }

            IncrementProgress();

            // Each disk is expected to have a root directory, since SearchDirectory reads its
            // Name.
            SearchDirectory(disk.RootDirectory, stringComparison);
        }

        private void SearchDirectory(AzzDirectory dir, StringComparison stringComparison)
        {
            // Directory and file names are always searched; no flag controls them, and they are
            // expected to be non-null.
            if (dir.Name.IndexOf(searchedPattern, stringComparison) != -1)
            {
                matchedItemsCount++;
                try
                {
                    OnMatchFound(new MatchFoundEventArgs(dir));
                }
                catch
                { }
            }
            else if (searchDescriptions && dir.Description != null && dir.Description.IndexOf(searchedPattern, stringComparison) != -1)
            {
                matchedItemsCount++;
                try
                {
                    OnMatchFound(new MatchFoundEventArgs(dir));
                }
                catch
                { }
            }

            IncrementProgress();

            // Files come before sub-directories, so within each directory their matches are
            // reported first.
            System.Collections.Generic.IEnumerator<AzzFile> filesEnumerator = dir.GetFilesEnumerator();
            while (filesEnumerator.MoveNext())
            {
                if (filesEnumerator.Current.Name.IndexOf(searchedPattern, stringComparison) != -1)
                {
                    matchedItemsCount++;
                    try
                    {
                        OnMatchFound(new MatchFoundEventArgs(filesEnumerator.Current));
                    }
                    catch
                    { }
                }
                else if (searchDescriptions && filesEnumerator.Current.Description != null && filesEnumerator.Current.Description.IndexOf(searchedPattern, stringComparison) != -1)
                {
                    matchedItemsCount++;
                    try
                    {
                        OnMatchFound(new MatchFoundEventArgs(filesEnumerator.Current));
                    }
                    catch
                    { }
                }

                IncrementProgress();
            }

            System.Collections.Generic.IEnumerator<AzzDirectory> dirsEnumerator = dir.GetDirsEnumerator();
            while (dirsEnumerator.MoveNext())
            {
                // Recursion depth follows the folder depth of the disk.
                SearchDirectory(dirsEnumerator.Current, stringComparison);
            }
        }
    }
}
