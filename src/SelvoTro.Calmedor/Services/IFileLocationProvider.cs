/*
 * Requests a store location for loading or saving through a gate, starting from a default
 * location. The out flag reports whether the request was cancelled.
 */
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.Services
{
    public interface IFileLocationProvider
    {
        IStoreLocation RequestFileLocationForLoad(IGate gate, IStoreLocation defaultLocation, out bool cancel);
        IStoreLocation RequestFileLocationForSave(IGate gate, IStoreLocation defaultLocation, CatalogBox catalog, out bool cancel);
    }
}
