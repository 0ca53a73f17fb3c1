namespace SelvoTro.Zaz.Gates.FileGates
{
	/// <summary>
	/// The base class for all built-in gates that handle files.
	/// </summary>
	public abstract class FileGate : IGate
	{
        /// <summary>
        /// The name of the gate.
        /// </summary>
		public abstract string Name { get; }

        /// <summary>
        /// The file extension of the store file. Example: ".xml", ".zip" etc.
        /// </summary>
		public abstract string DefaultFileExtension { get; }

    	/// <summary>
    	/// Derived gates do the actual reading here. LoadCatalog wraps any exception thrown from
    	/// this in GateException.
    	/// </summary>
    	protected abstract AzzCatalog OnFileLoad(FileLocation fileLocation);
		/// <summary>
		/// Called by both SaveCatalog overloads. Exceptions from it reach the caller unwrapped.
		/// </summary>
		protected abstract void OnFileSave(AzzCatalog catalog, FileLocation fileLocation);

        /// <summary>
        /// Initializes a new instance of the FileGate class.
        /// </summary>
		public FileGate()
		{}

        /// <summary>
        /// Loads an AzzCatalog from a specified store location.
        /// </summary>
        /// <param name="storeLocation">The store location.</param>
        /// <returns>An AzzCatalog instance.</returns>
        public CatalogBox LoadCatalog(IStoreLocation storeLocation)
		{
            if (storeLocation == null)
                throw new System.ArgumentNullException("The location cannot be null object.", "storeLocation");

            // Each gate accepts only its own location type; here a FileLocation is required.
            if (!(storeLocation is FileLocation))
                throw new System.ArgumentException("The location specified should be an instance of 'FileLocation'.", "storeLocation");

            FileLocation fileLocation = (FileLocation)storeLocation;

            try
            {
                AzzCatalog catalog = OnFileLoad(fileLocation);

                // CatalogBox throws if OnFileLoad returned null. Because this is inside the try,
                // that also surfaces as GateException.
                CatalogBox catalogBox = new CatalogBox(catalog);
                catalogBox.Location = fileLocation;
                catalogBox.Gate = this;
                // A freshly loaded catalog starts unchanged and remembers this gate and location
                // for a later save.
                catalogBox.IsChanged = false;

                return catalogBox;
            }
            catch(System.Exception ex)
            {
                throw new GateException(string.Format("Error loading catalog from location '{0}'.", fileLocation.ToString()), ex);
            }
        }

        /// <summary>
        /// Saves the catalog to a specified location.
        /// </summary>
        /// <param name="catalogBox">The catalog to be saved.</param>
		public void SaveCatalog(CatalogBox catalogBox)
        {
            if (catalogBox == null)
                throw new System.ArgumentNullException("catalogBox");

            if (catalogBox.Location == null)
                throw new System.ArgumentException("The catalog does not have a location to be saved to.", "catalogBox");

            if (!(catalogBox.Location is FileLocation))
                throw new System.ArgumentException("The store location specified by the catalog is not a 'FileLocation' instance.");

            FileLocation fileLocation = (FileLocation)catalogBox.Location;

            // The gate is assigned only after the write returns, so a failed save leaves the box's
            // previous gate in place.
            OnFileSave(catalogBox.Catalog, fileLocation);
            catalogBox.Gate = this;
        }

        /// <summary>
        /// Saves the catalog to a specified location.
        /// </summary>
        /// <param name="catalogBox">The catalog to be saved.</param>
        /// <param name="storeLocation">The location by which to save the catalog.</param>
        public void SaveCatalog(CatalogBox catalogBox, IStoreLocation storeLocation)
        {
            if (catalogBox == null)
                throw new System.ArgumentNullException("catalogBox");

            if (storeLocation == null)
                throw new System.ArgumentNullException("The location cannot be null.", "storeLocation");

            if (!(storeLocation is FileLocation))
                throw new System.ArgumentException("The store location specified is not a 'FileLocation' instance.");

            FileLocation fileLocation = (FileLocation)storeLocation;

            // Location and gate switch to the new target only once the write returns. Later
            // SaveCatalog(box) calls then write to this same file.
            OnFileSave(catalogBox.Catalog, fileLocation);
            catalogBox.Gate = this;
            catalogBox.Location = fileLocation;
        }
	}
}
