/*
 * Declares a catalog searcher. Callers set the catalogs, pattern and match options, then start an
 * asynchronous search. The search reports its start, status text, progress and completion through
 * events. State and IsBusy show whether a search is running, and CancelSearch and WaitToComplete
 * act on the search that is running.
 */
using System;
using System.Windows;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Zaz.Search
{
	public interface ICatalogSearcher
	{
		SearcherState State { get; }

        AzzCatalog[] Catalogs { get; set; }
        string Pattern { get; set; }
        string StatusText { get; }

        /// <summary>
        /// The interface sets a buffer size and declares InitializeBuffer, but it does not say how
        /// the two are linked.
        /// </summary>
        int BufferSize { get; set; }
        void InitializeBuffer();

		bool IgnoreCase { get; set; }
        bool SearchCatalogName { get; set; }
        bool SearchCatalogDescription { get; set; }
        bool SearchDiskName { get; set; }
        bool SearchDiskDescription { get; set; }
        bool SearchDescriptions { get; set; }
		SearchPatternType PatternType { get; set; }
        int DirectoryDepth { get; set; }
        event EventHandler SearchStarted;
        event EventHandler<StatusTextChangedEventArgs> StatusTextChanged;
        event EventHandler<SearchProgressChangedEventArgs> ProgressChanged;
        event EventHandler<SearchCompletedEventArgs> SearchCompleted;

        int MatchedItemsCount { get; }
		bool IsBusy { get; }
		
		void CancelSearch();
		void SearchAsync();
		void WaitToComplete();
	}
}
