/*
 * Wizard page view in which DiskNamePanelPresenter reads and writes a disk's name and description.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IDiskNamePanelView : IView<DiskNamePanelPresenter>
    {
        /// <summary>
        /// Never null.
        /// </summary>
        string DiskName { get; set; }

        string DiskDescription { get; set; }
    }
}
