using System;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.Zaz.CatalogModel
{
    /// <summary>
    /// Provides auxiliary data about a catalog while loaded in memory.
    /// Connects a catalog object with the location from where it was loaded or where it should be saved.
    /// </summary>
    public class CatalogBox
    {
        /// <summary>
        /// The catalog that is actually loaded in memory.
        /// </summary>
        private AzzCatalog catalog;

        /// <summary>
        /// The location from where the catalog was loaded or where it should be saved to.
        /// </summary>
        private IStoreLocation location;

        /// <summary>
        /// The gate by which the catalog was loaded and which should be used to save the catalog back.
        /// </summary>
        private IGate gate;


        /// <summary>
        /// The catalog that is actually loaded in memory.
        /// </summary>
        public AzzCatalog Catalog
        {
            get { return catalog; }
        }

        /// <summary>
        /// The location from where the catalog was loaded or where it should be saved to.
        /// </summary>
        public IStoreLocation Location
        {
            get { return location; }
            // SaveCatalog(CatalogBox) throws if this is null, so set it before the first save.
            set { location = value; }
        }

        /// <summary>
        /// The gate by which the catalog was loaded and which should be used to save the catalog back.
        /// </summary>
        public IGate Gate
        {
            get { return gate; }
            set { gate = value; }
        }

        /// <summary>
        /// Initializes a new instance of the CatalogBox class.
        /// </summary>
        /// <param name="catalog">The catalog to be associated with this box.</param>
        public CatalogBox(AzzCatalog catalog)
        {
            // A box always holds a catalog. Location and Gate may stay null until a gate loads or
            // saves it.
            if (catalog == null)
                throw new ArgumentNullException("catalog");

            this.catalog = catalog;
        }
    }
}
