using System;
using System.ComponentModel;
using System.Threading;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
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
        /// False for a gate that only saves.
        /// </summary>
        public abstract bool CanLoad { get; }

        /// <summary>
        /// False for a gate that only loads.
        /// </summary>
        public abstract bool CanSave { get; }

        public event EventHandler<LoadCatalogCompletedEventArgs> LoadCatalogCompleted;

        public event EventHandler<SaveCatalogCompletedEventArgs> SaveCatalogCompleted;

        /// <summary>
        /// A file is read or written in one go, so the async operations cannot be canceled.
        /// </summary>
        public bool LoadCatalogSupportsCanceling
        {
            get { return false; }
        }

        public bool SaveCatalogSupportsCanceling
        {
            get { return false; }
        }

    	/// <summary>
    	/// Derived gates do the actual reading here. LoadCatalog wraps any exception thrown from
    	/// this in CatalogOpenException.
    	/// </summary>
    	protected abstract AzzCatalog OnFileLoad(FileLocation fileLocation);
		/// <summary>
		/// Called by both SaveCatalog overloads, which wrap its exceptions in CatalogSaveException.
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
                throw new System.ArgumentNullException("storeLocation", "The location cannot be null object.");

            // Each gate accepts only its own location type; here a FileLocation is required.
            if (!(storeLocation is FileLocation))
                throw new System.ArgumentException("The location specified should be an instance of 'FileLocation'.", "storeLocation");

            FileLocation fileLocation = (FileLocation)storeLocation;

            try
            {
                AzzCatalog catalog = OnFileLoad(fileLocation);

                // CatalogBox throws if OnFileLoad returned null. Because this is inside the try,
                // that also surfaces as CatalogOpenException.
                CatalogBox catalogBox = new CatalogBox(catalog);
                catalogBox.Location = fileLocation;
                catalogBox.Gate = this;
                // A freshly loaded catalog starts unchanged and remembers this gate and location
                // for a later save.
                catalog.CommitChanges();

                return catalogBox;
            }
            catch(System.Exception ex)
            {
                throw new CatalogOpenException(fileLocation.ToString(), ex);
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
            Save(catalogBox.Catalog, fileLocation);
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
                throw new System.ArgumentNullException("storeLocation", "The location cannot be null.");

            if (!(storeLocation is FileLocation))
                throw new System.ArgumentException("The store location specified is not a 'FileLocation' instance.");

            FileLocation fileLocation = (FileLocation)storeLocation;

            // The box keeps its own gate and location: an export writes a copy, and
            // CatalogSaver.SaveCatalogAs moves the box to the new target itself.
            Save(catalogBox.Catalog, fileLocation);
        }

        private void Save(AzzCatalog catalog, FileLocation fileLocation)
        {
            try
            {
                OnFileSave(catalog, fileLocation);
            }
            catch (Exception ex)
            {
                throw new CatalogSaveException(fileLocation.ToString(), ex);
            }
        }

        /// <summary>
        /// Loads on a worker thread; LoadCatalogCompleted is raised on the calling thread's context.
        /// </summary>
        public void LoadCatalogAsync(IStoreLocation storeLocation)
        {
            AsyncOperation asyncOperation = AsyncOperationManager.CreateOperation(storeLocation);

            ThreadPool.QueueUserWorkItem(state =>
            {
                CatalogBox catalogBox = null;
                Exception error = null;
                try
                {
                    catalogBox = LoadCatalog(storeLocation);
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                var e = new LoadCatalogCompletedEventArgs(catalogBox, error, false, storeLocation);
                asyncOperation.PostOperationCompleted(args => OnLoadCatalogCompleted((LoadCatalogCompletedEventArgs)args), e);
            });
        }

        public void CancelLoadAsync(IStoreLocation storeLocation)
        {
            throw new NotSupportedException();
        }

        public void SaveCatalogAsync(CatalogBox catalogBox)
        {
            if (catalogBox == null)
                throw new System.ArgumentNullException("catalogBox");

            SaveCatalogAsync(catalogBox, catalogBox.Location);
        }

        /// <summary>
        /// Saves on a worker thread; SaveCatalogCompleted is raised on the calling thread's context.
        /// </summary>
        public void SaveCatalogAsync(CatalogBox catalogBox, IStoreLocation storeLocation)
        {
            AsyncOperation asyncOperation = AsyncOperationManager.CreateOperation(storeLocation);

            ThreadPool.QueueUserWorkItem(state =>
            {
                Exception error = null;
                try
                {
                    SaveCatalog(catalogBox, storeLocation);
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                var e = new SaveCatalogCompletedEventArgs(catalogBox, error, false, storeLocation);
                asyncOperation.PostOperationCompleted(args => OnSaveCatalogCompleted((SaveCatalogCompletedEventArgs)args), e);
            });
        }

        public void CancelSaveAsync(CatalogBox catalogBox)
        {
            throw new NotSupportedException();
        }

        protected virtual void OnLoadCatalogCompleted(LoadCatalogCompletedEventArgs e)
        {
            EventHandler<LoadCatalogCompletedEventArgs> handler = LoadCatalogCompleted;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnSaveCatalogCompleted(SaveCatalogCompletedEventArgs e)
        {
            EventHandler<SaveCatalogCompletedEventArgs> handler = SaveCatalogCompleted;
            if (handler != null)
                handler(this, e);
        }
	}
}
