using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs.Disks
{
    public interface IDiskCrawler
    {
        bool IsCrawlCanceled
        {
            get;
        }

        /// <summary>
        /// Crawls the given path and returns its contents as an AzzDisk.
        /// </summary>
        AzzDisk Crawl(string path);
        /// <summary>
        /// Requests cancellation; IsCrawlCanceled reports it to callers.
        /// </summary>
        void CancelCrawl();
    }
}
