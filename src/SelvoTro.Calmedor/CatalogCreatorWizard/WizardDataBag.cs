using SelvoTro.Calmedor.PhysicalDrives;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.CatalogCreatorWizard
{
    /// <summary>
    /// What the disk creator's pages gather, in page order.
    /// </summary>
    internal class WizardDataBag
    {
        public CatalogBox SelectedCatalog { get; set; }

        public string RootPath { get; set; }

        public DriveInformation SelectedDrive { get; set; }

        /// <summary>
        /// Null until the name page has been shown.
        /// </summary>
        public string DiskName { get; set; }

        public string DiskDescription { get; set; }
    }
}
