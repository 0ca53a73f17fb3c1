/*
 * Narrows the gate's location parameters to one location type. Because TLocation is contravariant,
 * a gate for a base location type can stand in where a gate for a derived type is expected.
 */
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Zaz.Gates
{
    public interface IGate<in TLocation> : IGate
        where TLocation : class, IStoreLocation
    {
        CatalogBox LoadCatalog(TLocation storeLocation);
        void LoadCatalogAsync(TLocation storeLocation);

        void SaveCatalog(CatalogBox catalog, TLocation storeLocation);
        void SaveCatalogAsync(CatalogBox catalog, TLocation storeLocation);
    }
}
