/*
 * Exposes the main menu's command items to presenters as ICommandedItemView, so presenters work
 * against that interface rather than WinForms types. The designer code builds the File, Tools and
 * Help menus and leaves each item's Presenter null. Each of the 17 getters returns the same field
 * on every call, so whatever is attached through a returned view stays on that menu item. The
 * top-level headers and separators have no getter.
 */
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    internal partial class CalmedorMainMenu : CalmedorMainMenuBase, ICalmedorMainMenuView
    {
        public CalmedorMainMenu()
        {
            // Every field the getters return is assigned here, so any getter called before this
            // runs would return null.
            InitializeComponent();
        }

        public ICommandedItemView GetCatalogCreatorView()
        {
            return newToolStripMenuItem;
        }

        public ICommandedItemView GetCatalogOpenerView()
        {
            return openToolStripMenuItem;
        }

        public ICommandedItemView GetCatalogCloserView()
        {
            return closeToolStripMenuItem;
        }

        public ICommandedItemView GetCatalogSaverView()
        {
            return saveToolStripMenuItem;
        }

        public ICommandedItemView GetCatalogSaverAsView()
        {
            return saveAsToolStripMenuItem;
        }

        public ICommandedItemView GetCatalogSaverAllView()
        {
            return saveAllToolStripMenuItem;
        }

        /// <summary>
        /// The import, export and recent-catalog items are their own menu-item types but are still
        /// handed out through the shared ICommandedItemView interface.
        /// </summary>
        public ICommandedItemView GetImportFromGateView()
        {
            return importToolStripMenuItem;
        }

        public ICommandedItemView GetExportToGateView()
        {
            return exportToolStripMenuItem;
        }

        public ICommandedItemView GetRecentCatalogsView()
        {
            return recentCatalogsToolStripMenuItem;
        }

        public ICommandedItemView GetCatalogExitView()
        {
            return exitToolStripMenuItem;
        }

        public ICommandedItemView GetSearchOpenerView()
        {
            return searchToolStripMenuItem;
        }

        public ICommandedItemView GetDiskCreatorOpenerView()
        {
            return readNewDiskToolStripMenuItem;
        }

        public ICommandedItemView GetOptionsOpenerView()
        {
            return optionsToolStripMenuItem;
        }

        /// <summary>
        /// Returns the Help entry inside the dropdown (helpToolStripMenuItem1), not the top-level
        /// Help header, which is a plain ToolStripMenuItem.
        /// </summary>
        public ICommandedItemView GetHelpOpenerView()
        {
            return helpToolStripMenuItem1;
        }

        public ICommandedItemView GetVersionCheckerOpenerView()
        {
            return checkForNewVersionToolStripMenuItem;
        }

        public ICommandedItemView GetLicenseOpenerView()
        {
            return licenseToolStripMenuItem;
        }

        public ICommandedItemView GetAboutOpenerView()
        {
            return aboutToolStripMenuItem;
        }
    }
}
