/*
 * Works on the calmedor section held by the injected ICalmedorConfiguration, converting catalog
 * entries between CatalogStorageInfo and CatalogConfigurationElement. All changes are made in
 * memory and reach the file only when Save is called. AddRecentCatalog raises RecentCatalogAdded,
 * while ConfigurationChanged is raised only when a caller invokes AnnounceConfigurationChanged.
 * Adding or removing initial catalogs raises no event.
 */
using System;
using System.Linq;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Config.ConfigFile;
using SelvoTro.Calmedor.Zaz.Gates.FileGates;

namespace SelvoTro.Calmedor.Config
{
    /// <summary>
    /// Reads and changes the settings, and keeps the initial and recent catalog lists; the
    /// recent list holds the most recent first and at most RecentCatalogs.MaxCount entries.
    /// </summary>
    internal class ConfigurationManager : IConfigurationManager
    {
        private readonly ICalmedorConfiguration calmedorConfiguration;

        public event EventHandler ConfigurationChanged;
        public event EventHandler RecentCatalogAdded;

        public ConfigurationManager(ICalmedorConfiguration calmedorConfiguration)
        {
            // The configuration object is required because every member reads the section through
            // it.
            if (calmedorConfiguration == null)
                throw new ArgumentNullException("calmedorConfiguration");

            this.calmedorConfiguration = calmedorConfiguration;
        }

        public CalmedorConfigurationSection CalmedorConfig
        {
            get { return calmedorConfiguration.CalmedorConfig; }
        }

        public void Save()
        {
            calmedorConfiguration.Save();
        }

        public CatalogStorageInfo[] GetInitialCatalogs()
        {
            return ToStorageInfos(CalmedorConfig.Catalogs.InitialCatalogs.Catalogs);
        }

        public void AddInitialCatalog(CatalogStorageInfo catalogInfo)
        {
            CatalogConfigurationCollection catalogs = CalmedorConfig.Catalogs.InitialCatalogs.Catalogs;
            CatalogConfigurationElement element = ToElement(catalogInfo);

            // A fresh element is built for the lookup, so this duplicate check depends on the
            // collection matching entries by value. When a match is found, the list is left as it
            // is.
            if (catalogs.IndexOf(element) < 0)
                catalogs.Add(element);
        }

        public void RemoveInitialCatalog(CatalogStorageInfo catalogInfo)
        {
            CatalogConfigurationCollection catalogs = CalmedorConfig.Catalogs.InitialCatalogs.Catalogs;
            CatalogConfigurationElement element = ToElement(catalogInfo);

            // Removing an entry that is not in the list does nothing.
            if (catalogs.IndexOf(element) >= 0)
                catalogs.Remove(element);
        }

        public CatalogStorageInfo[] GetRecentCatalogs()
        {
            return ToStorageInfos(CalmedorConfig.Catalogs.RecentCatalogs.Catalogs);
        }

        public void AddRecentCatalog(CatalogStorageInfo catalogInfo)
        {
            RecentCatalogsElement recentCatalogs = CalmedorConfig.Catalogs.RecentCatalogs;
            CatalogConfigurationElement element = ToElement(catalogInfo);

            // An existing entry is moved to the front rather than listed twice. For example, with
            // MaxCount 3 and [A, B, C], adding B gives [B, A, C]; adding D then gives [D, B, A,
            // C], which is trimmed to [D, B, A].
            int index = recentCatalogs.Catalogs.IndexOf(element);
            if (index >= 0)
                recentCatalogs.Catalogs.RemoveAt(index);

            recentCatalogs.Catalogs.InsertAt(0, element);

            // Math.Max turns a negative MaxCount into zero, so any count of zero or less empties
            // the list, including the entry just inserted.
            while (recentCatalogs.Catalogs.Count > Math.Max(recentCatalogs.MaxCount, 0))
                recentCatalogs.Catalogs.RemoveAt(recentCatalogs.Catalogs.Count - 1);

            // Raised even when trimming removed the entry that was just added.
            EventHandler handler = RecentCatalogAdded;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void AnnounceConfigurationChanged()
        {
            EventHandler handler = ConfigurationChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private static CatalogConfigurationElement ToElement(CatalogStorageInfo catalogInfo)
        {
            if (catalogInfo == null)
                throw new ArgumentNullException("catalogInfo");

            // The location is stored as its ToString text and read back later as a FileLocation,
            // so a location must survive that round trip through text.
            return new CatalogConfigurationElement { Location = catalogInfo.Location.ToString(), Gate = catalogInfo.GateName };
        }

        /// <summary>
        /// File locations are the only kind of location the gates have.
        /// </summary>
        private static CatalogStorageInfo[] ToStorageInfos(CatalogConfigurationCollection catalogs)
        {
            // Entries come back in the collection's order, which for the recent list puts the most
            // recent first.
            return catalogs.Cast<CatalogConfigurationElement>()
                .Select(element => new CatalogStorageInfo(new FileLocation(element.Location), element.Gate))
                .ToArray();
        }
    }
}
