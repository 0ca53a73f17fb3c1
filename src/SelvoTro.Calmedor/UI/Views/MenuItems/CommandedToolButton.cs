using System;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;

namespace SelvoTro.Calmedor.UI.Views.MenuItems
{
    /// <summary>
    /// Tool bar button that runs its presenter's command and shows the command's description in
    /// the status bar while the mouse is over it.
    /// </summary>
    internal class CommandedToolButton : ToolStripButton, IView<ICommandedItemPresenter>, ICommandedItemView
    {
        public ICommandedItemPresenter Presenter { get; set; }

        IPresenter IView.Presenter
        {
            get { return Presenter; }
            set { Presenter = value as ICommandedItemPresenter; }
        }

        public bool IsEnabled
        {
            set { Enabled = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Presenter != null)
                Presenter.Clicked();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (Presenter != null)
                Presenter.MouseEntered();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (Presenter != null)
                Presenter.MouseLeft();
        }
    }
}
