/*
 * Options page view with three checkable choices: no catalogs, catalogs from the last session, or
 * specific catalogs. The presenter supplies the catalogs to choose from and reads back the ones
 * that were picked. SelectedCatalogs can only be read, so picks cannot be preset through this
 * contract.
 */
using System.Collections.Generic;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IInitialCatalogsOptionsPanelView : IView<InitialCatalogsOptionsPanelPresenter>
    {
        bool IsNoCatalogsChecked { get; set; }

        bool IsFromLastSessionChecked { get; set; }

        bool IsSpecificCatalogsChecked { get; set; }

        IEnumerable<CatalogStorageInfo> Catalogs { set; }

        IEnumerable<CatalogStorageInfo> SelectedCatalogs { get; }
    }
}
