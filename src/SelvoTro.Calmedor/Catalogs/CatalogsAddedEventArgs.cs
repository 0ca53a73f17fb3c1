/*
 * Carries the array of catalog boxes added in one call to the handlers. The array is handed over
 * as given, not copied, so every handler sees the same array.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs
{
    /// <summary>
    /// The catalogs that were added together.
    /// </summary>
    public class CatalogsAddedEventArgs : EventArgs
    {
        private readonly CatalogBox[] catalogs;

        public CatalogsAddedEventArgs(CatalogBox[] catalogs)
        {
            this.catalogs = catalogs;
        }

        public CatalogBox[] Catalogs
        {
            get { return catalogs; }
        }
    }
}
