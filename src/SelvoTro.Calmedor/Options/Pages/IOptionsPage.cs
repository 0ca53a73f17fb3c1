using SelvoTro.Calmedor.Options.TreeModel;
using SelvoTro.Calmedor.UI.Controllers;

namespace SelvoTro.Calmedor.Options.Pages
{
    /// <summary>
    /// A page of the options dialog and its place in the dialog's contents tree.
    /// </summary>
    internal interface IOptionsPage
    {
        string Title { get; }

        string Description { get; }

        /// <summary>
        /// Ids from the top of the contents tree down, each after a slash, e.g. "/catalogs".
        /// </summary>
        string TocPath { get; }

        IOptionsPageController Controller { get; }

        /// <summary>
        /// The tree item for one id of TocPath.
        /// </summary>
        TocItem CreateTocItem(string tocItemId);
    }
}
