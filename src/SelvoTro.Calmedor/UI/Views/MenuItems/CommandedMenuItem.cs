using System;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;

namespace SelvoTro.Calmedor.UI.Views.MenuItems
{
    /// <summary>
    /// Menu entry that runs its presenter's command and shows the command's description in the
    /// status bar while the mouse is over it.
    /// </summary>
    internal class CommandedMenuItem : MenuItemBase<ICommandedItemPresenter>, ICommandedItemView
    {
        /// <summary>
        /// When set, an inactive command hides the entry instead of only disabling it.
        /// </summary>
        public bool HideWhenInactive { get; set; }

        public bool IsEnabled
        {
            set
            {
                Enabled = value;
                if (HideWhenInactive)
                    Visible = value;
            }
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
