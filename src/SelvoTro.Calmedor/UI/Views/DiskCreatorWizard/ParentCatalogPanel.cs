/*
 * Wizard panel that shows catalogs in a drop-down and lets the presenter fill it and read or set
 * the chosen catalog. SelectedCatalog maps the selected ComboBoxCatalogItem back to its CatalogBox
 * and moves any call onto the UI thread first.
 */
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    internal partial class ParentCatalogPanel : ParentCatalogPanelBase, IParentCatalogPanelView, IView<ParentCatalogPanelPresenter>, IView
    {
        public ParentCatalogPanel()
        {
            InitializeComponent();
        }

        public void SetCatalogs(CatalogBox[] catalogs)
        {
            // Clearing first makes each call replace the list, which also drops any earlier
            // selection.
            comboBoxCatalog.Items.Clear();

            // Wrapping every catalog and adding them in one AddRange call; an empty array leaves
            // the list empty, so SelectedCatalog then returns null.
            ComboBoxCatalogItem[] items = new ComboBoxCatalogItem[catalogs.Length];
            for (int i = 0; i < catalogs.Length; i++)
            {
                items[i] = new ComboBoxCatalogItem(catalogs[i]);
            }

            comboBoxCatalog.Items.AddRange(items);
        }

        private delegate CatalogBox GetSelectedCatalogDelegate();

        public CatalogBox SelectedCatalog
        {
            get
            {
                // Called from another thread, the getter runs itself again through Invoke,
                // blocking until the UI thread returns the selection.
                if (InvokeRequired)
                {
                    GetSelectedCatalogDelegate d = () => SelectedCatalog;
                    return (CatalogBox)Invoke(d);
                }

                if (comboBoxCatalog.SelectedItem != null)
                    return ((ComboBoxCatalogItem)comboBoxCatalog.SelectedItem).Value;

                return null;
            }
            set
            {
                if (InvokeRequired)
                {
                    SetSelectedCatalogDelegate d = catalog => SelectedCatalog = catalog;
                    Invoke(d, value);
                    return;
                }

                // Selects the first item whose catalog equals value under ==; if none matches, the
                // current selection stays as it was.
                foreach (ComboBoxCatalogItem item in comboBoxCatalog.Items)
                {
                    if (item.Value == value)
                    {
                        comboBoxCatalog.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private delegate void SetSelectedCatalogDelegate(CatalogBox catalog);
    }
}
