/*
 * Catalog tree contract for CalmedorTreePresenter, built on the Aga.Controls tree. The presenter
 * supplies an ITreeModel, reads and sets the selected AzzNode, and can expand, collapse, refresh,
 * start editing a node or start a drag-drop move. It also gets item views for three context
 * entries.
 */
using Aga.Controls.Tree;
using SelvoTro.Calmedor.CatalogTreeModel;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ICalmedorTreeView : IView<CalmedorTreePresenter>
    {
        ICommandedItemView GetCatalogSaverView();

        ICommandedItemView GetDiskCreatorOpenerView();

        ICommandedItemView GetCatalogCloserView();

        AzzNode SelectedAzzNode { get; set; }

        void Expand(AzzNode node);

        void Collapse(AzzNode node);

        void RefreshTreeView();

        ITreeModel Model { set; }

        void StartEditingNode(int index);

        void StartDragDropMove();
    }
}
