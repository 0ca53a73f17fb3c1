/*
 * Carries the closed catalog box to handlers of the removal; the box is stored as given, without a
 * null check.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs
{
    /// <summary>
    /// The catalog that was closed.
    /// </summary>
    public class CatalogRemovedEventArgs : EventArgs
    {
        private readonly CatalogBox catalog;

        public CatalogRemovedEventArgs(CatalogBox catalog)
        {
            this.catalog = catalog;
        }

        public CatalogBox Catalog
        {
            get { return catalog; }
        }
    }
}
