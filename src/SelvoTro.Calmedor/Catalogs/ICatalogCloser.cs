/*
 * Declares the single operation that closes a catalog held in a CatalogBox.
 */
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs
{
    public interface ICatalogCloser
    {
        void CloseCatalog(CatalogBox catalogBox);
    }
}
