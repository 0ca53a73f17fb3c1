/*
 * Declares a gate that moves a catalog to and from a store location. Each direction has a
 * synchronous call and an asynchronous call whose result comes back through a completion event.
 * Flags report whether loading, saving and cancelling are supported, so callers can check them
 * first.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Zaz.Gates
{
    public interface IGate
    {
        string Name { get; }

        // Load methods
        bool CanLoad { get; }			// The gate may support only save functions

        CatalogBox LoadCatalog(IStoreLocation storeLocation);

        event EventHandler<LoadCatalogCompletedEventArgs> LoadCatalogCompleted;
        void LoadCatalogAsync(IStoreLocation storeLocation);
        bool LoadCatalogSupportsCanceling { get; }
		void CancelLoadAsync(IStoreLocation storeLocation);
        
        // Save methods
        bool CanSave { get; }			// The gate may support only load functions

        /// <summary>
        /// Unlike the overload below, this takes no location, so the gate itself decides where the
        /// catalog goes.
        /// </summary>
        void SaveCatalog(CatalogBox catalog);
        void SaveCatalog(CatalogBox catalog, IStoreLocation storeLocation);

        event EventHandler<SaveCatalogCompletedEventArgs> SaveCatalogCompleted;
        void SaveCatalogAsync(CatalogBox catalog);
        void SaveCatalogAsync(CatalogBox catalog, IStoreLocation storeLocation);
        bool SaveCatalogSupportsCanceling { get; }
        /// <summary>
        /// A save is cancelled by naming its catalog, while a load is cancelled by naming its
        /// location.
        /// </summary>
        void CancelSaveAsync(CatalogBox catalog);
    }
}
