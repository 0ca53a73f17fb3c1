/*
 * Declares the set of currently opened catalogs, each wrapped in a CatalogBox. Catalogs can be
 * added one at a time or in a range, and removed, with events for both. They can be looked up by
 * name or by raw catalog, listed as boxes, catalogs or names, and checked by box, catalog or store
 * location.
 */
using System;
using System.Collections.Generic;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.Catalogs
{
    public interface IOpenedCatalogs
    {
        int CatalogsCount
        {
            get;
        }

        event EventHandler<CatalogsAddedEventArgs> CatalogsAdded;
        event EventHandler<CatalogRemovedEventArgs> CatalogRemoved;

        /// <summary>
        /// This overload takes a raw catalog and returns a CatalogBox, while the next one takes a
        /// box that already exists.
        /// </summary>
        CatalogBox AddCatalog(AzzCatalog catalog);
        void AddCatalog(CatalogBox catalogBox);
        void AddCatalogRange(IEnumerable<CatalogBox> catalogBoxes);
        void RemoveCatalog(CatalogBox catalogBox);

        CatalogBox GetCatalogBox(string catalogName);
        CatalogBox GetCatalogBox(AzzCatalog catalog);
        CatalogBox[] GetCatalogBoxes();

        AzzCatalog[] GetCatalogs();
        string[] GetCatalogNames();

        bool Contains(CatalogBox catalog);
        bool Contains(AzzCatalog catalog);
        bool ContainsCatalogFromLocation(IStoreLocation location);
    }
}
