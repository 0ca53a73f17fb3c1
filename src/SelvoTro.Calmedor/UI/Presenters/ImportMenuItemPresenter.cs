/*
 * Fills an import submenu with one child per import gate and opens a catalog through the gate the
 * user clicks. The list is built when the view is assigned, and nothing in this class listens for
 * later gate changes. Each click passes the gate to the catalog opener and reports any failure
 * through the messages service.
 */
using System;
using System.Linq;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Zaz.Gates;
using SelvoTro.Calmedor.UI.Mvp.ChildrenItem;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class ImportMenuItemPresenter : ChildrenMenuItemPresenter<IChildrenMenuItemView>
    {
        private readonly ILoadedGates loadedGates;
        private readonly ICatalogOpener catalogOpener;

        public ImportMenuItemPresenter(IMessagesService messagesService, IStatusService statusService, ILoadedGates loadedGates, ICatalogOpener catalogOpener)
            : base(messagesService, statusService)
        {
            if (loadedGates == null) throw new ArgumentNullException("loadedGates");
            if (catalogOpener == null) throw new ArgumentNullException("catalogOpener");

            this.loadedGates = loadedGates;
            this.catalogOpener = catalogOpener;
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            RefreshDisplayedItems();

            base.OnViewAssigned(e);
        }

        public override void ChildClicked(MenuItemModel item)
        {
            try
            {
                var selectedGate = item.Value as IGate;
                if (selectedGate != null)
                {
                    catalogOpener.OpenCatalog(selectedGate);
                }
            }
            catch (CatalogAlreadyOpenedException exception)
            {
                // An already-opened catalog is reported as a plain message rather than an error;
                // every other failure goes to DisplayError.
                MessagesService.DisplayMessage(exception.Message);
            }
            catch (CalmedorException exception)
            {
                MessagesService.DisplayError(exception);
            }
            catch (Exception exception)
            {
                MessagesService.DisplayError(exception);
            }

            // Runs after the try block whatever happened, including for items whose Value is not a
            // gate.
            base.ChildClicked(item);
        }

        private void RefreshDisplayedItems()
        {
            // Value keeps the gate so ChildClicked can cast it back and hand it to the opener.
            var displayedItems = loadedGates.GetImportGates().Select(x => new MenuItemModel { Text = x.Name, Value = x });

            view.ClearChildren();
            view.AddChildren(displayedItems);
        }
    }
}
