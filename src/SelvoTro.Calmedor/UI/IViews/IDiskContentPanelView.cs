/*
 * Wizard page view that lists the drives given to SetDrives. The presenter reads the chosen
 * DriveInformation, and it can both read and set the root path.
 */
using SelvoTro.Calmedor.PhysicalDrives;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IDiskContentPanelView : IView<DiskContentPanelPresenter>
    {
        string RootPath { get; set; }

        DriveInformation SelectedDrive { get; }

        void SetDrives(DriveInformation[] drives);
    }
}
