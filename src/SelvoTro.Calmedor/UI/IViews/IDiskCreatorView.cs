using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IDiskCreatorView : IWindowView<DiskCreatorPresenter>
    {
        /// <summary>
        /// The control of the current wizard page.
        /// </summary>
        IView PageView { set; }

        bool BackEnabled { set; }

        bool NextEnabled { set; }

        /// <summary>
        /// On the last page Next becomes Finish.
        /// </summary>
        bool IsLastPage { set; }
    }
}
