/*
 * Declares saving a catalog box in place or through a chosen gate, exporting it through a gate,
 * and SaveSafe, which returns a bool. It also has a CatalogSaved event.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.Catalogs
{
    public interface ICatalogSaver
    {
        event EventHandler<CatalogSavedEventArgs> CatalogSaved;

        void SaveCatalog(CatalogBox catalogBox);
        void SaveCatalogAs(CatalogBox catalogBox, IGate gate);

        void Export(CatalogBox catalogBox, IGate gate);

        bool SaveSafe(CatalogBox catalogBox);
    }
}
