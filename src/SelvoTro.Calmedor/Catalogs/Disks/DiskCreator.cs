using System;
using System.ComponentModel;
using System.Threading;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs.Disks
{
    /// <summary>
    /// Scans a directory into a new disk on a worker thread, and raises ScanDiskCompleted on the
    /// thread that started the scan.
    /// </summary>
    public class DiskCreator
    {
        /// <summary>
        /// Both are set while a scan runs, and are only touched on the thread that started it.
        /// </summary>
        private AsyncOperation operation;
        private IDiskCrawler crawler;

        public event EventHandler<ScanDiskCompletedEventArgs> ScanDiskCompleted;

        /// <summary>
        /// True from ScanDiskAsync until ScanDiskCompleted is raised.
        /// </summary>
        public bool IsBusy
        {
            get { return operation != null; }
        }

        /// <summary>
        /// Starts scanning the directory; only one scan can run at a time.
        /// </summary>
        public void ScanDiskAsync(string rootPath)
        {
            if (rootPath == null)
                throw new ArgumentNullException("rootPath");
            if (IsBusy)
                throw new InvalidOperationException();

            // Each scan gets its own crawler, so a cancel cannot reach a later scan.
            IDiskCrawler scanCrawler = new DiskCrawler();
            AsyncOperation scanOperation = AsyncOperationManager.CreateOperation(null);
            crawler = scanCrawler;
            operation = scanOperation;

            ThreadPool.QueueUserWorkItem(state => Scan(scanCrawler, scanOperation, rootPath));
        }

        /// <summary>
        /// Asks the running scan to stop; it then completes with Cancelled set. Does nothing when
        /// no scan runs.
        /// </summary>
        public void CancelScan()
        {
            if (crawler != null)
                crawler.CancelCrawl();
        }

        private void Scan(IDiskCrawler scanCrawler, AsyncOperation scanOperation, string rootPath)
        {
            AzzDisk disk = null;
            Exception error = null;

            try
            {
                disk = scanCrawler.Crawl(rootPath);
            }
            catch (Exception exception)
            {
                error = exception;
            }

            ScanDiskCompletedEventArgs e = new ScanDiskCompletedEventArgs(disk, error, scanCrawler.IsCrawlCanceled, null);
            scanOperation.PostOperationCompleted(state => OnScanDiskCompleted((ScanDiskCompletedEventArgs)state), e);
        }

        private void OnScanDiskCompleted(ScanDiskCompletedEventArgs e)
        {
            operation = null;
            crawler = null;

            EventHandler<ScanDiskCompletedEventArgs> handler = ScanDiskCompleted;
            if (handler != null)
                handler(this, e);
        }
    }
}
