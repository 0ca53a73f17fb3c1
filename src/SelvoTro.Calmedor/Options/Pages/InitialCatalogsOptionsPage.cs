/*
 * Describes one options page. Its title and description come from resources, and TocPath places it
 * at "/catalogs/initial". Its panel controller is built once in the constructor through
 * IGuiCreator, from a view interface, a presenter and a controller interface. CreateTocItem builds
 * the entry only for the last path segment, "initial".
 */
using System;
using SelvoTro.Calmedor.Options.TreeModel;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.Options.Pages
{
    /// <summary>
    /// Options page for the catalogs opened at start; it sits under the catalogs page.
    /// </summary>
    internal class InitialCatalogsOptionsPage : IOptionsPage
    {
        private readonly IInitialCatalogsOptionsPanelController controller;

        public string Title
        {
            get { return OptionsResources.InitialCatalogsOptions_Title; }
        }

        public string Description
        {
            get { return OptionsResources.InitialCatalogsOptions_Description; }
        }

        public string TocPath
        {
            get { return "/catalogs/initial"; }
        }

        public IOptionsPageController Controller
        {
            get { return controller; }
        }

        public InitialCatalogsOptionsPage(IGuiCreator guiCreator)
        {
            if (guiCreator == null) throw new ArgumentNullException("guiCreator");

            // Controller hands out this same instance for the whole life of the page.
            controller = guiCreator.CreateGui<IInitialCatalogsOptionsPanelView, InitialCatalogsOptionsPanelPresenter, IInitialCatalogsOptionsPanelController>();
        }

        public TocItem CreateTocItem(string tocItemId)
        {
            switch (tocItemId)
            {
                case "initial":
                    return new TocItem("initial") { Text = OptionsResources.InitialCatalogsOptions_TocText, Icon = Resources.catalog };

                // Any other id ends here with null, including the parent "catalogs" and a null id,
                // so this page never builds its parent's item.
                default:
                    return null;
            }
        }
    }
}
