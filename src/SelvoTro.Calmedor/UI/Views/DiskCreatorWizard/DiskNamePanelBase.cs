/*
 * Non-generic control base fixing the presenter type to DiskNamePanelPresenter.
 */
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    internal class DiskNamePanelBase : UserControlBase<DiskNamePanelPresenter>
    {
    }
}
