using System;
using System.ComponentModel;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Zaz.Gates
{
    /// <summary>
    /// The result of IGate.SaveCatalogAsync; the user state is the location that was written.
    /// </summary>
    public class SaveCatalogCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly CatalogBox catalogBox;

        public SaveCatalogCompletedEventArgs(CatalogBox catalogBox, Exception error, bool cancelled, IStoreLocation storeLocation)
            : base(error, cancelled, storeLocation)
        {
            this.catalogBox = catalogBox;
        }

        /// <summary>
        /// The catalog that was saved.
        /// </summary>
        public CatalogBox CatalogBox
        {
            get { return catalogBox; }
        }
    }
}
