/*
 * A menu item that holds a typed presenter, also reachable through the untyped view interface.
 */
namespace SelvoTro.Calmedor.UI.Views
{
    internal class MenuItemBase<TPresenter> : System.Windows.Forms.ToolStripMenuItem,
            Mvp.IView<TPresenter>
        where TPresenter : class, Mvp.IPresenter
    {
        public TPresenter Presenter { get; set; }

        Mvp.IPresenter Mvp.IView.Presenter
        {
            get { return Presenter; }
            // A presenter of any other type is stored as null.
            set { Presenter = value as TPresenter; }
        }
    }
}
