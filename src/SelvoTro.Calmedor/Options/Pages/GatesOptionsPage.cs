/*
 * Supplies the gates options page. Its constructor has the GUI creator construct a view, presenter
 * and controller and keeps only the controller, which the Controller property exposes. Resource
 * strings give the title, description and entry text, and the page sits at TOC path "/gates".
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
    internal class GatesOptionsPage : IOptionsPage
    {
        private readonly IGatesOptionsPanelController controller;

        public string Title
        {
            get { return OptionsResources.GatesOptions_Title; }
        }

        public string Description
        {
            get { return OptionsResources.GatesOptions_Description; }
        }

        public string TocPath
        {
            get { return "/gates"; }
        }

        public IOptionsPageController Controller
        {
            get { return controller; }
        }

        public GatesOptionsPage(IGuiCreator guiCreator)
        {
            // Rejects a null creator before CreateGui is called on it.
            if (guiCreator == null) throw new ArgumentNullException("guiCreator");

            controller = guiCreator.CreateGui<IGatesOptionsPanelView, GatesOptionsPanelPresenter, IGatesOptionsPanelController>();
        }

        public TocItem CreateTocItem(string tocItemId)
        {
            // Only "gates", the final segment of TocPath, matches. Any other ID or null falls to
            // the default branch and returns null.
            switch (tocItemId)
            {
                case "gates":
                    return new TocItem("gates") { Text = OptionsResources.GatesOptions_TocText, Icon = Resources.gate };

                default:
                    return null;
            }
        }
    }
}
