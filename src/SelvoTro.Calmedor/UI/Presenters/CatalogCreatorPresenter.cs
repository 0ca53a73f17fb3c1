/*
 * Validates the name typed for a new catalog in a dialog. On OK it builds the catalog from the
 * dialog's fields and hands it to the opened catalogs before closing with OK. Any rejected name or
 * error leaves the dialog open.
 */
using System;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Creates an empty catalog with no gate and no location; it reaches the tree through the
    /// opened catalogs and is saved through the default gate.
    /// </summary>
    internal class CatalogCreatorPresenter : WindowPresenterBase<ICatalogCreatorView>
    {
        private readonly IOpenedCatalogs openedCatalogs;

        public CatalogCreatorPresenter(IMessagesService messagesService, IOpenedCatalogs openedCatalogs)
            : base(messagesService)
        {
            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");

            this.openedCatalogs = openedCatalogs;
        }

        /// <summary>
        /// The creator is a dialog.
        /// </summary>
        public override void ShowView()
        {
            view.ShowDialogView();
        }

        public void OkButtonClicked()
        {
            try
            {
                // Trimmed before both checks, so "  Books " is checked and stored as "Books", and
                // a name of only spaces counts as empty.
                string name = view.CatalogName.Trim();
                if (name.Length == 0)
                {
                    messagesService.DisplayErrorMessage(Resources.CatalogCreatorWindow_Error_NameEmpty);
                    return;
                }

                // The clash check covers only catalogs currently open, looked up by the trimmed
                // name.
                if (openedCatalogs.GetCatalogBox(name) != null)
                {
                    messagesService.DisplayErrorMessage(string.Format(Resources.CatalogCreatorWindow_Error_NameExists, name));
                    return;
                }

                // The new catalog is stamped with the local clock time.
                var catalog = new AzzCatalog(name, view.CatalogDescription, DateTime.Now, view.CatalogImage, null, true);
                openedCatalogs.AddCatalog(catalog);

                // Closes only after the catalog was added; if adding throws, the error is shown
                // and the dialog stays open.
                view.CloseViewOk();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void CancelButtonClicked()
        {
            view.CloseViewCancel();
        }
    }
}
