/*
 * A toolbar user control whose designer code builds one strip of eight commanded buttons and two
 * separators, each with a Presenter left null. The getters expose those button fields, typed as
 * command item views, and each call returns the same instance.
 */
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Views.MenuItems;

namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    internal partial class CalmedorToolBar : CalmedorToolBarBase, ICalmedorToolBarView
    {
        public CalmedorToolBar()
        {
            // Creates every button field; the getters below return these instances.
            InitializeComponent();
        }

        public Mvp.CommandedItem.ICommandedItemView GetCatalogCreatorView()
        {
            // The designer assigns no image here, so the icon comes only from the resource file.
            return toolStripButtonNewCatalog;
        }

        public Mvp.CommandedItem.ICommandedItemView GetCatalogOpenerView()
        {
            return toolStripButtonOpenCatalog;
        }

        public Mvp.CommandedItem.ICommandedItemView GetCatalogSaverView()
        {
            return toolStripButtonSaveCatalog;
        }

        public Mvp.CommandedItem.ICommandedItemView GetCatalogSaverAllView()
        {
            return toolStripButtonSaveAllCatalogs;
        }

        public Mvp.CommandedItem.ICommandedItemView GetSearchOpenerView()
        {
            return toolStripButtonSearch;
        }

        public Mvp.CommandedItem.ICommandedItemView GetDiskCreatorOpenerView()
        {
            return toolStripButtonCreateNewDisk;
        }

        public Mvp.CommandedItem.ICommandedItemView GetOptionsOpenerView()
        {
            return toolStripButtonOptions;
        }

        public Mvp.CommandedItem.ICommandedItemView GetAboutOpenerView()
        {
            return toolStripButtonAbout;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Base disposal also disposes child controls, including the strip and its buttons.
            base.Dispose(disposing);
        }
    }
}
