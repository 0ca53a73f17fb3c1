/*
 * Options dialog contract. A TocTreeModel supplies the page tree, and the selected TocNode decides
 * which page title, description and IView are shown. OptionsPresenter turns the Apply button on or
 * off.
 */
using SelvoTro.Calmedor.Options.TreeModel;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IOptionsView : IWindowView<OptionsPresenter>
    {
        TocTreeModel TocTreeModel { set; }

        TocNode SelectedTocNode { get; set; }

        bool ButtonApplyEnabled { set; }

        string PageTitle { set; }

        string PageDescription { set; }

        IView PageView { set; }
    }
}
