using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs
{
    /// <summary>
    /// The catalog that was saved and the warnings of the save; Warnings is never null.
    /// </summary>
    public class CatalogSavedEventArgs : EventArgs
    {
        private readonly CatalogBox catalogBox;
        private readonly Exception[] warnings;

        public CatalogSavedEventArgs(CatalogBox catalogBox)
            : this(catalogBox, new Exception[0])
        {
        }

        public CatalogSavedEventArgs(CatalogBox catalogBox, Exception[] warnings)
        {
            this.catalogBox = catalogBox;
            this.warnings = warnings ?? new Exception[0];
        }

        public CatalogBox CatalogBox
        {
            get { return catalogBox; }
        }

        public Exception[] Warnings
        {
            get { return warnings; }
        }
    }
}
