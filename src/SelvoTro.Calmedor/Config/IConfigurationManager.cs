/*
 * Declares access to the configuration section along with saving it and a change event. It keeps a
 * list of initial catalogs that can be read, added to and removed from, and a recent-catalogs list
 * that can be read and added to. AnnounceConfigurationChanged raises the change notification on
 * request.
 */
using System;
using SelvoTro.Calmedor.Catalogs;

namespace SelvoTro.Calmedor.Config
{
    /// <summary>
    /// Lists three kinds of initial catalog selection.
    /// </summary>
    public enum InitialCatalogType
    {
        None,
        FromLastSession,
        SpecificCatalogs
    }

    public interface IConfigurationManager
    {
        CalmedorConfigurationSection CalmedorConfig { get; }

        event EventHandler ConfigurationChanged;

        void Save();

        CatalogStorageInfo[] GetInitialCatalogs();
        void AddInitialCatalog(CatalogStorageInfo catalogInfo);
        void RemoveInitialCatalog(CatalogStorageInfo catalogInfo);

        event EventHandler RecentCatalogAdded;

        CatalogStorageInfo[] GetRecentCatalogs();
        void AddRecentCatalog(CatalogStorageInfo catalogInfo);

        void AnnounceConfigurationChanged();
    }
}
