/*
 * Closes the generic UserControlBase with ReadDiskPanelPresenter and adds no members of its own.
 */
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    internal class ReadDiskPanelBase : UserControlBase<ReadDiskPanelPresenter>
    {
    }
}
