using System;
using System.ComponentModel;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Zaz.Gates
{
    /// <summary>
    /// The result of IGate.LoadCatalogAsync; the user state is the location that was loaded.
    /// </summary>
    public class LoadCatalogCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly CatalogBox catalogBox;

        public LoadCatalogCompletedEventArgs(CatalogBox catalogBox, Exception error, bool cancelled, IStoreLocation storeLocation)
            : base(error, cancelled, storeLocation)
        {
            this.catalogBox = catalogBox;
        }

        /// <summary>
        /// The loaded catalog; throws the load's error if it failed.
        /// </summary>
        public CatalogBox CatalogBox
        {
            get
            {
                RaiseExceptionIfNecessary();
                return catalogBox;
            }
        }
    }
}
