/*
 * A menu item whose drop-down lists child entries built from models, and clicking an entry hands
 * that entry's model to the presenter. Adding appends, so replacing the list takes ClearChildren
 * first.
 */
using System.Linq;
using SelvoTro.Calmedor.UI.Mvp.ChildrenItem;

namespace SelvoTro.Calmedor.UI.Views.MenuItems
{
    internal class ChildrenMenuItem<TPresenter>
        : MenuItemBase<TPresenter>, IChildrenMenuItemView<TPresenter>
        where TPresenter : class, IChildrenMenuItemPresenter
    {

        public bool IsEnabled
        {
            set { Enabled = value; }
        }

        public void ClearChildren()
        {
            // Each child is disposed before the collection is cleared.
            for (int i = DropDownItems.Count - 1; i >= 0; i--)
                DropDownItems[i].Dispose();

            DropDownItems.Clear();
        }

        public void AddChildren(System.Collections.Generic.IEnumerable<MenuItemModel> items)
        {
            // A null sequence adds nothing.
            if (items == null)
                return;

            foreach (var menuItem in CreateToolStripMenuItems(items))
            {
                menuItem.Click += HandleItemClick;

                DropDownItems.Add(menuItem);
            }
        }

        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.ToolStripMenuItem> CreateToolStripMenuItems(
            System.Collections.Generic.IEnumerable<MenuItemModel> items)
        {
            // The query is deferred, so items are built as AddChildren enumerates them, each
            // tagged with its model.
            return items
                .Select(item => new System.Windows.Forms.ToolStripMenuItem(item.Text) { Tag = item });
        }

        private void HandleItemClick(object sender, System.EventArgs e)
        {
            var item = sender as System.Windows.Forms.ToolStripMenuItem;
            if (item != null)
            {
                // The Tag holds the model set when the item was created, and it becomes the
                // argument.
                Presenter.ChildClicked(item.Tag as MenuItemModel);
            }
        }
    }
}
