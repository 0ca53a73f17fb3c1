/*
 * Keeps a catalog tree view in step with the opened catalogs, their disks and the current item
 * service, using one AzzTreeModel built in the constructor. When the view is assigned, the
 * context-menu items get commanded-item presenters, and handlers subscribe to catalog, disk, save
 * and current-item events. Those handlers add or remove model nodes, refresh the view or move the
 * selection. ViewWasShown then binds the model to the view and rebuilds it from the catalogs
 * already open. Selection flows both ways between the tree and the current item service, and the
 * ignoreItemChanged flag stops each direction from acting while the other is in progress. Most
 * handlers catch exceptions and show them through the messages service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aga.Controls.Tree;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.CatalogTreeModel;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;
using SelvoTro.Calmedor.UI.Commands;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class CalmedorTreePresenter : Mvp.PresenterBase<ICalmedorTreeView>
    {
        private readonly IMessagesService messagesService;
        private readonly ICurrentItemService currentItemService;
        private readonly IDisksManager disksManager;
        private readonly IOpenedCatalogs openedCatalogs;
        private readonly IConfigurationManager configurationManager;
        private readonly ICatalogSaver catalogSaver;
        private readonly CatalogPropertiesWindowBubble catalogPropertiesWindowBubble;
        private readonly DiskPropertiesWindowBubble diskPropertiesWindowBubble;
        private readonly IPresentersCreator presentersCreator;
        private readonly ICommandPool commandPool;
        /// <summary>
        /// The only model the view displays. Handlers edit it directly, and RedisplayOpenedCatalogs
        /// clears it, so any nodes added before ViewWasShown are replaced when the view is shown.
        /// </summary>
        private readonly AzzTreeModel treeModel;
        /// <summary>
        /// Set while the tree selection and the current item service are being synchronised. While
        /// it is true, both HandleCurrentCalmedorItemChanged and TreeViewSelectionChanged return
        /// early without acting.
        /// </summary>
        private bool ignoreItemChanged;

        public CalmedorTreePresenter(IMessagesService messagesService, ICurrentItemService currentItemService, IDisksManager disksManager,
            IOpenedCatalogs openedCatalogs, IConfigurationManager configurationManager, ICatalogSaver catalogSaver,
            CatalogPropertiesWindowBubble catalogPropertiesWindowBubble, DiskPropertiesWindowBubble diskPropertiesWindowBubble,
            IPresentersCreator presentersCreator, ICommandPool commandPool)
        {
            if (messagesService == null) throw new ArgumentNullException("messagesService");
            if (currentItemService == null) throw new ArgumentNullException("currentItemService");
            if (disksManager == null) throw new ArgumentNullException("disksManager");
            if (openedCatalogs == null) throw new ArgumentNullException("openedCatalogs");
            if (configurationManager == null) throw new ArgumentNullException("configurationManager");
            if (catalogSaver == null) throw new ArgumentNullException("catalogSaver");
            if (presentersCreator == null) throw new ArgumentNullException("presentersCreator");
            if (commandPool == null) throw new ArgumentNullException("commandPool");

            this.messagesService = messagesService;
            this.currentItemService = currentItemService;
            this.disksManager = disksManager;
            this.openedCatalogs = openedCatalogs;
            this.configurationManager = configurationManager;
            this.catalogSaver = catalogSaver;
            this.catalogPropertiesWindowBubble = catalogPropertiesWindowBubble;
            this.diskPropertiesWindowBubble = diskPropertiesWindowBubble;
            this.presentersCreator = presentersCreator;
            this.commandPool = commandPool;

            // The model is created here but handed to the view only in ViewWasShown.
            treeModel = new AzzTreeModel();
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            // The save item uses CatalogSaveMenuItemPresenter so its text follows the current
            // catalog; the other two items use the plain commanded-item presenter.
            CreateAndConfigurePresenter<CatalogSaveMenuItemPresenter>(commandPool.Get<ICatalogSaveCommand>(), view.GetCatalogSaverView());
            CreateAndConfigurePresenter(commandPool.Get<IWindowOpenerCommand<DiskCreatorWindowBubble>>(), view.GetDiskCreatorOpenerView());
            CreateAndConfigurePresenter(commandPool.Get<ICatalogCloseCommand>(), view.GetCatalogCloserView());

            // Subscriptions are made only here, so events raised before the view is assigned are
            // not reflected in the model.
            openedCatalogs.CatalogsAdded += HandleCatalogsAdded;
            openedCatalogs.CatalogRemoved += HandleCatalogRemoved;
            catalogSaver.CatalogSaved += HandleCatalogSaved;
            disksManager.DiskAdded += HandleDiskAdded;
            disksManager.DiskDeleted += HandleDiskDeleted;
            currentItemService.CurrentCalmedorItemChanged += HandleCurrentCalmedorItemChanged;

            base.OnViewAssigned(e);
        }

        private void CreateAndConfigurePresenter(ICommand command, Mvp.CommandedItem.ICommandedItemView itemView)
        {
            CreateAndConfigurePresenter<Mvp.CommandedItem.CommandedItemPresenter<Mvp.CommandedItem.ICommandedItemView>>(command, itemView);
        }

        /// <summary>
        /// The generic form lets a caller choose a presenter type with extra behaviour. The
        /// non-generic overload passes the plain CommandedItemPresenter.
        /// </summary>
        private void CreateAndConfigurePresenter<T>(ICommand command, Mvp.CommandedItem.ICommandedItemView itemView)
            where T : Mvp.CommandedItem.ICommandedItemPresenter
        {
            Mvp.CommandedItem.ICommandedItemPresenter presenter = presentersCreator.CreatePresenter<T>();

            presenter.Command = command;
            presenter.View = itemView;
        }

        /// <summary>
        /// Adds one node per catalog, in the order given. Each new node becomes the selection, so
        /// after a batch the last catalog is selected. Expansion follows the InitiallyExpanded
        /// setting. An exception stops the rest of the batch from being added.
        /// </summary>
        public void HandleCatalogsAdded(object sender, CatalogsAddedEventArgs e)
        {
            try
            {
                foreach (CatalogBox catalog in e.Catalogs)
                {
                    AzzCatalogNode node = treeModel.AddCatalog(catalog);

                    if (configurationManager.CalmedorConfig.Catalogs.InitiallyExpanded)
                        view.Expand(node);

                    view.SelectedAzzNode = node;
                }
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        private void HandleCatalogRemoved(object sender, CatalogRemovedEventArgs e)
        {
            try
            {
                treeModel.RemoveCatalog(e.Catalog);
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        /// <summary>
        /// A save only triggers a redraw of the view; the model is left unchanged.
        /// </summary>
        private void HandleCatalogSaved(object sender, CatalogSavedEventArgs e)
        {
            try
            {
                view.RefreshTreeView();
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        /// <summary>
        /// The disk is placed under e.ParentCatalog in the model.
        /// </summary>
        private void HandleDiskAdded(object sender, DiskAddedEventArgs e)
        {
            try
            {
                treeModel.AddDisk(e.ParentCatalog, e.Disk);
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        private void HandleDiskDeleted(object sender, DiskDeletedEventArgs e)
        {
            try
            {
                treeModel.RemoveDisk(e.Disk);
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        /// <summary>
        /// Maps the service's opened item to a tree node to select. A catalog is selected and left
        /// expanded. A disk or directory is selected and collapsed. A file selects its parent,
        /// which is then collapsed. Anything else, including null, clears the selection. For
        /// example, opening a file inside a directory selects that directory's node and collapses
        /// it.
        /// </summary>
        private void HandleCurrentCalmedorItemChanged(object sender, EventArgs e)
        {
            if (ignoreItemChanged)
                return;

            AzzItemBase openedItem = currentItemService.OpenedItem;
            AzzItemBase azzItem;
            bool collapseWhenSelected = true;

            if (openedItem is AzzCatalog)
            {
                azzItem = openedItem;
                collapseWhenSelected = false;
            }
            else if (openedItem is AzzDisk || openedItem is AzzDirectory)
            {
                azzItem = openedItem;
            }
            else if (openedItem is AzzFile)
            {
                AzzFile openedFile = (AzzFile)openedItem;
                azzItem = openedFile.Parent;
            }
            else
            {
                azzItem = null;
            }

            if (azzItem == null)
            {
                view.SelectedAzzNode = null;
                return;
            }

            try
            {
                // The flag is raised before the view's selection changes. If that change triggers
                // TreeViewSelectionChanged, it returns without pushing the node back into the
                // service.
                ignoreItemChanged = true;

                AzzNode node = treeModel.GetNode(azzItem);
                view.SelectedAzzNode = node;

                // GetNode can return null when the item has no node in the model. In that case the
                // selection is set to null and nothing is collapsed.
                if (node != null)
                {
                    if (collapseWhenSelected)
                        view.Collapse(node);
                }
            }
            finally
            {
                // Reset in finally so that an exception from the model or view cannot leave the
                // presenter ignoring all later changes.
                ignoreItemChanged = false;
            }
        }

        /// <summary>
        /// Expects the view to be assigned already. It binds the model and rebuilds it, so the tree
        /// matches the catalogs that are already open.
        /// </summary>
        public void ViewWasShown()
        {
            view.Model = treeModel;
            RedisplayOpenedCatalogs();
        }

        /// <summary>
        /// Clears the model first, so repeated calls never duplicate catalog nodes. Unlike
        /// HandleCatalogsAdded, it expands every catalog regardless of InitiallyExpanded and leaves
        /// the selection untouched.
        /// </summary>
        private void RedisplayOpenedCatalogs()
        {
            treeModel.Nodes.Clear();

            CatalogBox[] catalogBoxes = openedCatalogs.GetCatalogBoxes();
            foreach (CatalogBox catalogBox in catalogBoxes)
            {
                AzzCatalogNode node = treeModel.AddCatalog(catalogBox);
                view.Expand(node);
            }
        }

        #region Event Handlers

        /// <summary>
        /// Returns whether a label edit may go ahead. Only nodes whose exact type is AzzDiskNode
        /// are checked; if another disk in the same catalog already has the new name, the user is
        /// asked to confirm. Other nodes, and disks without a parent catalog, are accepted. Any
        /// exception shows an error and rejects the rename.
        /// </summary>
        public bool TreeNodeLabelIsChanging(object node, string oldLabel, string newLabel)
        {
            try
            {
                bool acceptRename = true;

                Type nodeType = node.GetType();
                if (nodeType == typeof(AzzDiskNode))
                {
                    AzzDisk diskUnderRename = ((AzzDiskNode)node).Disk;
                    if (diskUnderRename.ParentCatalog != null)
                    {
                        AzzCatalog azzCatalog = diskUnderRename.ParentCatalog;
                        // The disk being renamed is excluded from the check. Names are compared
                        // with string ==, which is case-sensitive, so renaming to "backup" when
                        // "Backup" exists raises no warning.
                        bool entityWithSameNameExists = azzCatalog.Any(disk => disk != diskUnderRename && disk.Name == newLabel);
                        if (entityWithSameNameExists)
                        {
                            string message = string.Format(CalmedorTreeResources.DiskRename_SameName_Confirmation, newLabel, diskUnderRename.ParentCatalog.Name);
                            acceptRename = messagesService.YesNoWarning(message);
                        }
                    }
                }

                return acceptRename;
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
                return false;
            }
        }

        public void TreeViewSelectionChanged()
        {
            try
            {
                // Calls made while the presenter is itself changing the selection return here.
                if (ignoreItemChanged)
                    return;

                // Blocks HandleCurrentCalmedorItemChanged while the service is updated, so selecting
                // a disk does not collapse it and selection is not reset mid-change.
                ignoreItemChanged = true;

                UpdateCurrentItemService();
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
            finally
            {
                ignoreItemChanged = false;
            }
        }

        /// <summary>
        /// Unlike TreeViewSelectionChanged, no flag is set here, so any resulting change event is
        /// handled by HandleCurrentCalmedorItemChanged as usual.
        /// </summary>
        public void CatalogsTreeFocussed()
        {
            try
            {
                UpdateCurrentItemService();
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        private void UpdateCurrentItemService()
        {
            AzzNode selectedAzzNode = view.SelectedAzzNode;
            if (selectedAzzNode == null)
            {
                currentItemService.SelectedItem = null;
                return;
            }

            AzzItemBase azzItem = selectedAzzNode.AzzItem;
            currentItemService.OpenedItem = azzItem;
        }

        /// <summary>
        /// Only disk nodes can be deleted here; other selections are ignored without a message. The
        /// model is not touched in this method, and the disk's node is removed by HandleDiskDeleted
        /// when the disks manager raises DiskDeleted.
        /// </summary>
        public void DeleteMenuItemClicked()
        {
            try
            {
                AzzNode selectedAzzNode = view.SelectedAzzNode;
                if (selectedAzzNode == null)
                    return;

                AzzDisk disk = selectedAzzNode.AzzItem as AzzDisk;
                if (disk == null)
                    return;

                string message = string.Format(CalmedorTreeResources.DiskRemove_Confirmation, disk.Name);
                if (messagesService.YesNoQuestion(message))
                    disksManager.RemoveDisk(disk);
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        /// <summary>
        /// Opens the properties window that matches the node's exact type, catalog or disk. Other
        /// node types do nothing.
        /// </summary>
        public void PropertiesMenuItemClicked()
        {
            try
            {
                AzzNode selectedAzzNode = view.SelectedAzzNode;
                if (selectedAzzNode == null)
                    return;

                Type nodeType = selectedAzzNode.GetType();
                if (nodeType == typeof (AzzCatalogNode))
                {
                    CatalogBox catalog = ((AzzCatalogNode) selectedAzzNode).Catalog;
                    catalogPropertiesWindowBubble.DisplayWindow(catalog);
                }
                else if (nodeType == typeof (AzzDiskNode))
                {
                    AzzDisk disk = ((AzzDiskNode) selectedAzzNode).Disk;
                    diskPropertiesWindowBubble.DisplayWindow(disk);
                }
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        /// <summary>
        /// Inline editing starts only for catalog and disk nodes, and TreeNodeLabelIsChanging later
        /// checks the new name.
        /// </summary>
        public void RenameMenuItemClicked()
        {
            try
            {
                AzzNode selectedAzzNode = view.SelectedAzzNode;
                if (selectedAzzNode == null)
                    return;

                switch (selectedAzzNode.NodeType)
                {
                    case AzzNodeType.Catalog:
                    case AzzNodeType.Disk:
                        view.StartEditingNode(1);
                        break;
                }
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        /// <summary>
        /// A move starts only when every dragged node is a disk node; a mixed or empty selection is
        /// not dragged.
        /// </summary>
        public void InitializeDragDrop(TreeNodeAdv[] treeNodes)
        {
            try
            {
                if (AllowToDrag(treeNodes))
                    view.StartDragDropMove();
            }
            catch (Exception ex)
            {
                messagesService.DisplayError(ex);
            }
        }

        /// <summary>
        /// Nodes are judged by their Tag, and "is" also accepts subclasses of AzzDiskNode. For
        /// example, two disk nodes plus one catalog node return false, and an empty array or null
        /// also returns false.
        /// </summary>
        private static bool AllowToDrag(ICollection<TreeNodeAdv> treeNodes)
        {
            if (treeNodes == null || treeNodes.Count <= 0)
                return false;

            return treeNodes.All(treeNode => treeNode != null && (treeNode.Tag != null && treeNode.Tag is AzzDiskNode));
        }

        #endregion
    }
}
