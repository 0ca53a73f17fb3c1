/*
 * Holds the open catalog boxes in one list guarded by a lock. Every reader takes a snapshot array
 * under the lock and then searches that array without it, so a lookup sees the list as it stood at
 * one moment. All adding goes through AddCatalogRange, which checks every box before adding any,
 * so a refused batch leaves the list unchanged and raises nothing. Both events are raised outside
 * the lock, after the list has changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.Catalogs
{
    /// <summary>
    /// The catalogs open in the program. Events are raised on the caller's thread after the list
    /// has changed; the getters return copies.
    /// </summary>
    internal class OpenedCatalogs : IOpenedCatalogs
    {
        private readonly List<CatalogBox> catalogBoxes = new List<CatalogBox>();
        private readonly object syncRoot = new object();

        public event EventHandler<CatalogsAddedEventArgs> CatalogsAdded;
        public event EventHandler<CatalogRemovedEventArgs> CatalogRemoved;

        public int CatalogsCount
        {
            get { lock (syncRoot) return catalogBoxes.Count; }
        }

        public CatalogBox AddCatalog(AzzCatalog catalog)
        {
            if (catalog == null)
                throw new ArgumentNullException("catalog");

            // The new box is returned so the caller holds the same instance that is now in the
            // list.
            var catalogBox = new CatalogBox(catalog);
            AddCatalog(catalogBox);
            return catalogBox;
        }

        public void AddCatalog(CatalogBox catalogBox)
        {
            AddCatalogRange(new[] { catalogBox });
        }

        public void AddCatalogRange(IEnumerable<CatalogBox> catalogBoxes)
        {
            if (catalogBoxes == null)
                throw new ArgumentNullException("catalogBoxes");

            // Copied once, so a lazy sequence is enumerated a single time, and the event gets
            // exactly the boxes that were checked and added.
            CatalogBox[] added = catalogBoxes.ToArray();
            lock (syncRoot)
            {
                foreach (CatalogBox catalogBox in added)
                {
                    if (catalogBox == null)
                        throw new ArgumentNullException("catalogBoxes");
                    // A box is refused if the box or its catalog is already open.
                    // Contains(AzzCatalog) takes syncRoot again through GetCatalogBoxes, which a
                    // .NET lock allows on the thread that already holds it.
                    if (this.catalogBoxes.Contains(catalogBox) || Contains(catalogBox.Catalog))
                        throw new CatalogAlreadyOpenedException(catalogBox.Catalog.Name, Convert.ToString(catalogBox.Location));
                }

                this.catalogBoxes.AddRange(added);
            }

            // Raised after the lock is released, so handlers can call back into this class without
            // holding it.
            EventHandler<CatalogsAddedEventArgs> handler = CatalogsAdded;
            if (handler != null)
                handler(this, new CatalogsAddedEventArgs(added));
        }

        public void RemoveCatalog(CatalogBox catalogBox)
        {
            if (catalogBox == null)
                throw new ArgumentNullException("catalogBox");

            // Removing a box that is not open throws, and then no event is raised.
            lock (syncRoot)
                if (!catalogBoxes.Remove(catalogBox))
                    throw new CatalogNotOpenedException(Convert.ToString(catalogBox.Location));

            EventHandler<CatalogRemovedEventArgs> handler = CatalogRemoved;
            if (handler != null)
                handler(this, new CatalogRemovedEventArgs(catalogBox));
        }

        public CatalogBox GetCatalogBox(string catalogName)
        {
            // Names are compared with ==, which is ordinal and case-sensitive. If two open
            // catalogs share a name, the one added first is returned, because AddRange appends in
            // order.
            return GetCatalogBoxes().FirstOrDefault(box => box.Catalog.Name == catalogName);
        }

        public CatalogBox GetCatalogBox(AzzCatalog catalog)
        {
            return GetCatalogBoxes().FirstOrDefault(box => box.Catalog == catalog);
        }

        public CatalogBox[] GetCatalogBoxes()
        {
            lock (syncRoot)
                return catalogBoxes.ToArray();
        }

        public AzzCatalog[] GetCatalogs()
        {
            return GetCatalogBoxes().Select(box => box.Catalog).ToArray();
        }

        public string[] GetCatalogNames()
        {
            return GetCatalogBoxes().Select(box => box.Catalog.Name).ToArray();
        }

        public bool Contains(CatalogBox catalog)
        {
            return GetCatalogBoxes().Contains(catalog);
        }

        public bool Contains(AzzCatalog catalog)
        {
            return GetCatalogBox(catalog) != null;
        }

        public bool ContainsCatalogFromLocation(IStoreLocation location)
        {
            // Boxes without a location never match, and a null location argument matches nothing,
            // because Equals is called on the box's location.
            return GetCatalogBoxes().Any(box => box.Location != null && box.Location.Equals(location));
        }
    }
}
