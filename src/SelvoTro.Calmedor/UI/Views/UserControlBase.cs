/*
 * WinForms user control carrying a typed presenter; the untyped IView.Presenter reads and writes
 * it, storing null for a presenter of another type.
 */
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.Mvp;

namespace SelvoTro.Calmedor.UI.Views
{
    internal class UserControlBase<TPresenter> : UserControl, IView<TPresenter>
        where TPresenter : class, IPresenter
    {
        public TPresenter Presenter { get; set; }

        IPresenter IView.Presenter
        {
            get { return Presenter; }
            set { Presenter = value as TPresenter; }
        }
    }
}
