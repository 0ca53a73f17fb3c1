namespace SelvoTro.Zaz.Gates
{
    /// <summary>
    /// The interface that should be implemented by any Azul gate.
    /// </summary>
    public interface IGate
    {
        /// <summary>
        /// The name of the gate.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Loads an AzzCatalog from a specified store location.
        /// </summary>
        /// <param name="storeLocation">The store location.</param>
        /// <returns>An AzzCatalog instance.</returns>
        CatalogBox LoadCatalog(IStoreLocation storeLocation);

        /// <summary>
        /// Saves the catalog to a specified location.
        /// </summary>
        /// <param name="catalog">The catalog to be saved.</param>
        void SaveCatalog(CatalogBox catalog);

		/// <summary>
		/// Saves the catalog to a specified location.
		/// </summary>
		/// <param name="catalog">The catalog to be saved.</param>
		/// <param name="storeLocation">The location by which to save the catalog.</param>
		void SaveCatalog(CatalogBox catalog, IStoreLocation storeLocation);
    }
}
