/*
 * Declares opening a catalog through a gate, either with or without an explicit store location.
 */
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.Catalogs
{
    public interface ICatalogOpener
    {
        void OpenCatalog(IGate gate, IStoreLocation location);
        void OpenCatalog(IGate gate);
    }
}
