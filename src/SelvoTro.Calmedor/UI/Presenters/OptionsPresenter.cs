/*
 * Runs the options dialog: on show it builds a table-of-contents tree from the page paths and
 * binds each page to its path, so selecting a tree node shows that page's title, description and
 * view. Every page controller's DataChanged event turns the Apply button on, and saving turns it
 * off again. Save and Apply both run SaveChanges, which has each page save, announces the change
 * and then writes the configuration. ViewShown must run before saving or selecting does anything
 * useful. Every public handler reports exceptions through the messages service.
 */
using System;
using System.Collections.Generic;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Options.Pages;
using SelvoTro.Calmedor.Options.TreeModel;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class OptionsPresenter : WindowPresenterBase<IOptionsView>
    {
        private readonly IConfigurationManager configurationManager;
        private readonly IGuiCreator guiCreator;

        /// <summary>
        /// Created fresh in ViewShown and handed to the view; the tree is built from it.
        /// </summary>
        private TocTreeModel tocTreeModel;

        /// <summary>
        /// Keyed by each page's raw TocPath string; TocItemSelected looks up the selected item's
        /// GetPath() here, so a page is found only when those two strings match exactly.
        /// </summary>
        private readonly Dictionary<string, IOptionsPage> optionsPagesByTocPath;
        /// <summary>
        /// Stays null until ViewShown runs; SaveChanges returns early while it is null.
        /// </summary>
        private IOptionsPage[] optionsPages;

        /// <summary>
        /// Updated only when a node with a non-null Item is selected; used to put the selection
        /// back when the view reports none.
        /// </summary>
        private TocNode lastSelectedTocNode;
        
        public OptionsPresenter(
            IMessagesService messagesService,
            IConfigurationManager configurationManager,
            ILoadedGates loadedGates,
            IGuiCreator guiCreator)
            : base(messagesService)
        {
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");

            if (loadedGates == null)
                throw new ArgumentNullException("loadedGates");

            if (guiCreator == null)
                throw new ArgumentNullException("guiCreator");

            this.configurationManager = configurationManager;
            this.guiCreator = guiCreator;

            optionsPagesByTocPath = new Dictionary<string, IOptionsPage>();
        }

        public void ViewShown()
        {
            try
            {
                // Create TOC Tree Model
                tocTreeModel = new TocTreeModel();
                view.TocTreeModel = tocTreeModel;

                // Create optionsPages
                optionsPages = CreatePages();

                // Create database of optionsPages by path
                foreach (IOptionsPage optionsPage in optionsPages)
                {
                    // Dictionary.Add throws on a duplicate path; the catch below shows the error,
                    // and the tree build, first selection and Apply reset that follow are skipped.
                    optionsPagesByTocPath.Add(optionsPage.TocPath, optionsPage);

                    // Any edit on any page enables Apply through HandleOptionsPageDataChanged.
                    optionsPage.Controller.DataChanged += HandleOptionsPageDataChanged;
                }

                // Add OptionsPages - TOC items to the TOC tree
                foreach (IOptionsPage optionsPage in optionsPages)
                {
                    TocPath tocPath = new TocPath(optionsPage.TocPath);
                    TocNode tocNode = tocTreeModel.Root;

                    // Walks the path one item at a time from the root, reusing nodes that exist
                    // and creating the rest. For two pages whose paths share a first item, the
                    // first page creates that node and the second only adds its own child under
                    // it.
                    foreach (string item in tocPath)
                    {
                        if (tocNode.Contains(item))
                        {
                            tocNode = tocNode.GetNodeByItemId(item);
                        }
                        else
                        {
                            // Items missing from the tree are created by whichever page reaches
                            // them first, so shared parent items come from the earlier page in
                            // CreatePages.
                            TocItem tocItem = optionsPage.CreateTocItem(item);

                            // Links the item to its parent item as well as adding the node as a
                            // child.
                            tocItem.Parent = tocNode.Item;
                            TocNode newTocNode = new TocNode(tocItem);
                            tocNode.Nodes.Add(newTocNode);
                            tocNode = newTocNode;
                        }
                    }
                }

                // Starts on the first top-level node, or clears the selection when the tree is
                // empty.
                if (tocTreeModel.Nodes.Count > 0)
                    view.SelectedTocNode = tocTreeModel.Nodes[0];
                else
                    view.SelectedTocNode = null;

                // Runs after setup, so Apply starts off disabled.
                view.ButtonApplyEnabled = false;
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        private void HandleOptionsPageDataChanged(object sender, EventArgs e)
        {
            view.ButtonApplyEnabled = true;
        }

        public void SaveButtonClicked()
        {
            try
            {
                // The view closes only if saving succeeds; on failure the error is shown and the
                // dialog stays open.
                SaveChanges();

                view.CloseView();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void CancelButtonClicked()
        {
            try
            {
                view.CloseView();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void ApplyButtonClicked()
        {
            try
            {
                SaveChanges();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void TocItemSelected()
        {
            try
            {
                TocNode currentTocNode = view.SelectedTocNode;
                // A null selection is undone by restoring the last valid node, so once a page has
                // been shown the tree always keeps a selection.
                if (currentTocNode == null)
                {
                    if (lastSelectedTocNode != null)
                        view.SelectedTocNode = lastSelectedTocNode;

                    return;
                }

                // A node with no item clears the page area and leaves lastSelectedTocNode
                // unchanged.
                if (currentTocNode.Item == null)
                {
                    view.PageTitle = string.Empty;
                    view.PageDescription = string.Empty;
                    view.PageView = null;
                    return;
                }

                string optionsPageTocPath = currentTocNode.Item.GetPath();

                // A path with no page clears the page area, but the node is still recorded as the
                // last selection.
                if (optionsPagesByTocPath.ContainsKey(optionsPageTocPath))
                {
                    IOptionsPage optionsPage = optionsPagesByTocPath[optionsPageTocPath];
                    view.PageTitle = optionsPage.Title;
                    view.PageDescription = optionsPage.Description;
                    view.PageView = optionsPage.Controller.View;
                }
                else
                {
                    view.PageTitle = string.Empty;
                    view.PageDescription = string.Empty;
                    view.PageView = null;
                }

                lastSelectedTocNode = currentTocNode;
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        private void SaveChanges()
        {
            if (optionsPages == null)
                return;

            // Pages save in array order; if one throws, later pages are not saved, no change is
            // announced and Apply stays enabled.
            foreach (IOptionsPage optionsPage in optionsPages)
            {
                optionsPage.Controller.SaveChanges();
            }

            configurationManager.AnnounceConfigurationChanged();

            view.ButtonApplyEnabled = false;

            // The configuration is written only after every page has saved and the change has been
            // announced.
            configurationManager.Save();
        }

        public override void ShowView()
        {
            try
            {
                view.ShowDialogView();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        /// <summary>
        /// The order here sets the order of the tree's nodes, which node is selected first, and the
        /// order in which pages save.
        /// </summary>
        private IOptionsPage[] CreatePages()
        {
            return new IOptionsPage[]
                   {
                       new UiOptionsPage(guiCreator),
                       new CatalogsOptionsPage(guiCreator),
                       new RecentCatalogsOptionsPage(guiCreator),
                       new InitialCatalogsOptionsPage(guiCreator),
                       new GatesOptionsPage(guiCreator),
                       new UpdateOptionsPage(guiCreator)
                   };
        }
    }
}
