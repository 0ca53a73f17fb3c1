/*
 * Hosts a multi-select tree control that shows catalogs and their disks and forwards label edits,
 * context menu clicks, focus changes and selection changes to the Presenter. Drag and drop runs in
 * four steps: ItemDrag asks the Presenter to start, DragEnter and DragOver set the allowed effect,
 * and DragDrop sends the drop to an inside or a before/after handler. Those handlers pass disk
 * nodes to a DiskMover, whose DiskMoving and DiskMoved events this view raises again. The tree
 * model is set from outside through Model, and AzzNode lookups only resolve when that model is an
 * AzzTreeModel.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.CatalogTreeModel;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.TreeView;
using SelvoTro.Calmedor.UI.Views.MenuItems;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

#endregion

namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    internal class CalmedorTreeView : CalmedorTreeViewBase, ICalmedorTreeView
    {
        /// <summary>
        /// Performs the actual disk moves for both drop handlers; its events are re-raised through
        /// DiskMoving and DiskMoved in the constructor.
        /// </summary>
        private readonly DiskMover diskMover;

        #region Events
        /// <summary>
        /// Raised before a disk move, with this view as sender rather than the DiskMover.
        /// </summary>
        public event EventHandler<DiskMovingEventArgs> DiskMoving;
        protected virtual void OnDiskMoving(DiskMovingEventArgs e)
        {
            if (DiskMoving != null)
                DiskMoving(this, e);
        }

        /// <summary>
        /// Raised after a disk move, again with this view as sender.
        /// </summary>
        public event EventHandler<DiskMovedEventArgs> DiskMoved;
        protected virtual void OnDiskMoved(DiskMovedEventArgs e)
        {
            if (DiskMoved != null)
                DiskMoved(this, e);
        }
        #endregion

        #region Constructor
        public CalmedorTreeView()
        {
            InitializeComponent();

            // The mover is created after InitializeComponent and before any drop can happen, so
            // the drop handlers can rely on it being non-null.
            diskMover = new DiskMover();
            // The lambdas drop the mover as sender and re-raise its arguments, so subscribers only
            // need to know this view.
            diskMover.DiskMoving += (sender, args) => OnDiskMoving(args);
            diskMover.DiskMoved += (sender, args) => OnDiskMoved(args);

            // Node controls are added here in a fixed order: icon at index 0, text box at 1,
            // changed-marker icon at 2; StartEditingNode relies on these indexes.
            CreateNodeTemplates();

            // LostFocus is wired here instead of in InitializeComponent, together with the other
            // hand-made setup.
            treeViewAdv1.LostFocus += treeViewAdv1_LostFocus;
        }

        #endregion

        #region Create NodeTemplates

        /// <summary>
        ///     Creates the templates for various types of nodes.
        /// </summary>
        private void CreateNodeTemplates()
        {
            // Each node control is also added to components, so Dispose releases it together with
            // the menus.
            NodeAzzIcon azzIcon = new NodeAzzIcon();
            treeViewAdv1.NodeControls.Add(azzIcon);
            components.Add(azzIcon);

            // The text box binds to the node's Text property and allows in-place editing; edits
            // are checked by nodeTextBox_LabelChanging before they apply.
            AzzNodeTextBox nodeTextBox = new AzzNodeTextBox
                                             {
                                                 DataPropertyName = "Text",
                                                 EditEnabled = true
                                             };
            nodeTextBox.LabelChanging += nodeTextBox_LabelChanging;
            treeViewAdv1.NodeControls.Add(nodeTextBox);
            components.Add(nodeTextBox);

            // Draws the changed bullet only on nodes whose IsChanged property is true.
            NodeConditionalIcon changedIcon = new NodeConditionalIcon
                                                  {
                                                      Icon = Properties.Resources.bullet_changed,
                                                      ConditionPropertyName = "IsChanged"
                                                  };
            treeViewAdv1.NodeControls.Add(changedIcon);
            components.Add(changedIcon);
        }
        #endregion

        #region DisplayError
        /// <summary>
        /// Can be called from any thread: off the UI thread it re-enters itself through Invoke, so
        /// the message box always opens on the control's own thread, owned by this view.
        /// </summary>
        public void DisplayError(Exception ex)
        {
            if (InvokeRequired)
            {
                Invoke(new DisplayErrorDelegate(DisplayError), ex);
                return;
            }

            MessageBox.Show(this, ex.Message, ServicesResources.MessagesService_Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        #endregion

        #region TreeView events
        private void nodeTextBox_LabelChanging(object sender, LabelChangingEventArgs e)
        {
            // Inform the Presenter that the label is about to change.
            // If the label changing is disallowed, the cancel flag is set to true and the new value is ignored, 
            // otherwise the cancel flag is set to false, and the new value will take place.

            e.Cancel = !Presenter.TreeNodeLabelIsChanging(e.Subject, e.OldLabel, e.NewLabel);
        }

        /// <summary>
        /// Only right clicks on a selected node open a menu. The menu follows the selected node's
        /// type, not the node under the cursor: catalog nodes get contextMenuStrip1 and disk nodes
        /// get contextMenuStrip2. Other node types get no menu.
        /// </summary>
        private void treeViewAdv1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            AzzNode node = SelectedAzzNode;
            if (node == null)
                return;

            switch (node.NodeType)
            {
                case AzzNodeType.Catalog:
                    contextMenuStrip1.Show(this, e.Location);
                    break;

                case AzzNodeType.Disk:
                    contextMenuStrip2.Show(this, e.Location);
                    break;
            }
        }
        #endregion
        
        #region Context menu events
        /// <summary>
        /// The delete item only sits on the disk menu; it and the other menu handlers only tell the
        /// Presenter, which decides what to act on.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Presenter.DeleteMenuItemClicked();
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Presenter.PropertiesMenuItemClicked();
        }

        /// <summary>
        /// Shared by both rename items, on the catalog menu and on the disk menu.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Presenter.RenameMenuItemClicked();
        }
        #endregion

        #region Methods/Properties implemented from ICalmedorTreeView

        /// <summary>
        /// The three getters below return the menu items typed as ICommandedItemView, so the
        /// Presenter can attach commands to them without seeing the menus.
        /// </summary>
        public ICommandedItemView GetCatalogSaverView()
        {
            return saveToolStripMenuItem;
        }

        public ICommandedItemView GetDiskCreatorOpenerView()
        {
            return newDiskToolStripMenuItem;
        }

        public ICommandedItemView GetCatalogCloserView()
        {
            return closeToolStripMenuItem;
        }

        /// <summary>
        /// Reads the AzzNode stored in the selected tree node's Tag and returns null when nothing
        /// is selected or the Tag holds another type. Setting null clears the selection; any other
        /// value is mapped to its tree node through GetTreeNode.
        /// </summary>
        public AzzNode SelectedAzzNode
        {
            get
            {
                TreeNodeAdv treeNode = treeViewAdv1.SelectedNode;

                if (treeNode != null && treeNode.Tag != null && treeNode.Tag is AzzNode)
                    return (AzzNode) treeNode.Tag;

                return null;
            }
            set
            {
                if (value == null)
                {
                    treeViewAdv1.SelectedNode = null;
                    return;
                }

                treeViewAdv1.SelectedNode = GetTreeNode(value);
            }
        }

        /// <summary>
        /// Climbs from the selected node to its level-1 ancestor, e.g. a selected disk at level 2
        /// moves up once to its catalog. It returns that ancestor's catalog only when its Tag is an
        /// AzzCatalogNode, and returns null otherwise or when nothing is selected.
        /// </summary>
        public Calmedor.Zaz.CatalogModel.CatalogBox GetCurrentCatalog()
        {
            // move up the nodes ladder until a node of level 1 is found
            TreeNodeAdv currentNode = treeViewAdv1.SelectedNode;
            if (currentNode == null)
                return null;

            while (currentNode.Level > 1)
                currentNode = currentNode.Parent;

            // see if the node of level 1 is a catalog node
            AzzCatalogNode catalogNode = currentNode.Tag as AzzCatalogNode;
            if (catalogNode != null)
                return catalogNode.Catalog;

            return null;
        }

        /// <summary>
        /// Maps a model node to its displayed node by asking the model for the node's TreePath and
        /// finding that path in the control. Returns null when the model is not an AzzTreeModel.
        /// </summary>
        private TreeNodeAdv GetTreeNode(AzzNode node)
        {
            AzzTreeModel treeModel = treeViewAdv1.Model as AzzTreeModel;
            if (treeModel == null)
                return null;

            TreePath path = treeModel.GetPath(node);
            return treeViewAdv1.FindNode(path);
        }

        public void Collapse(AzzNode node)
        {
            GetTreeNode(node).Collapse();
        }

        public void Expand(AzzNode node)
        {
            GetTreeNode(node).Expand();
        }


        #endregion

        #region Drag and drop

        /// <summary>
        /// e.Item is passed on as an array of tree nodes; with multi selection enabled, several
        /// nodes can be dragged together.
        /// </summary>
        private void AzzTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // set the drag and drop to start
            Presenter.InitializeDragDrop(e.Item as TreeNodeAdv[]);
        }

        /// <summary>
        /// Data holding either one tree node or an array of them gets the Move effect. Any other
        /// data gets None, so drops from outside the tree are refused here.
        /// </summary>
        private void AzzTreeView_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof (TreeNodeAdv[])) || e.Data.GetDataPresent(typeof (TreeNodeAdv)))
                {
                    // move the node if allowed
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    // prevent the move of the node
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs while the pointer moves. Nothing changes when there is no drop target or no node
        /// array in the data, so the effect chosen earlier stays.
        /// </summary>
        private void AzzTreeView_DragOver(object sender, DragEventArgs e)
        {
            if (treeViewAdv1.DropPosition.Node == null)
                return;

            TreeNodeAdv destinationNode = treeViewAdv1.DropPosition.Node;

            // check if there are treeNodes to be moved
            if (!e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
                return;

            TreeNodeAdv[] treeNodesToBeMoved = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));

            // set the destination node to parent destination node if the tree node is going to be dropped between nodes
            if (treeViewAdv1.DropPosition.Position != NodePosition.Inside)
                destinationNode = destinationNode.Parent;

            // check for circular references 
            foreach (TreeNodeAdv treeNodeToBeMoved in treeNodesToBeMoved)
                if (!CheckNodeParent(destinationNode, treeNodeToBeMoved))
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

            // allow drag and drop
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// BeginUpdate pauses redrawing during the move, and the inner finally always calls
        /// EndUpdate, even on the early returns. Any exception is shown through DisplayError
        /// instead of escaping the drag loop.
        /// </summary>
        private void AzzTreeView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                TreeNodeAdv destinationNode = treeViewAdv1.DropPosition.Node;
                if (destinationNode == null)
                    return;

                treeViewAdv1.BeginUpdate();

                try
                {
                    if (!e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
                        return;

                    TreeNodeAdv[] treeNodesToBeMoved = (TreeNodeAdv[])e.Data.GetData(typeof (TreeNodeAdv[]));
                    if (treeNodesToBeMoved.Length == 0)
                        return;

                    switch (treeViewAdv1.DropPosition.Position)
                    {
                        case NodePosition.Inside:
                            DropInsideNode(destinationNode, treeNodesToBeMoved);
                            break;

                        // Before and After share one handler, which reads the position again to
                        // compute the index.
                        case NodePosition.Before:
                        case NodePosition.After:
                            DropBeforeNode(destinationNode, treeNodesToBeMoved);
                            break;
                    }
                }
                finally
                {
                    treeViewAdv1.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Moves nodes beside the target, under the target's parent. Under a catalog only disk
        /// nodes are accepted; under the root only catalog nodes. If any dragged node has the wrong
        /// type, nothing moves at all.
        /// </summary>
        private void DropBeforeNode(TreeNodeAdv destinationNode, TreeNodeAdv[] treeNodesToBeMoved)
        {
            AzzNode destinationAzzNode = destinationNode.Tag as AzzNode;
            if (destinationAzzNode == null)
                return;

            AzzNode destinationAzzNodeParent = destinationAzzNode.Parent;
            if (destinationAzzNodeParent == null)
                return;

            if (destinationAzzNodeParent.GetType() == typeof (AzzCatalogNode))
            {
                // Create the list of nodes that are about to be moved
                AzzCatalogNode catalogNode = (AzzCatalogNode)destinationAzzNodeParent;
                AzzDiskNode[] diskNodes = new AzzDiskNode[treeNodesToBeMoved.Length];
                for (int i = 0; i < treeNodesToBeMoved.Length; i++)
                {
                    TreeNodeAdv treeNode = treeNodesToBeMoved[i];

                    if (treeNode == null || treeNode.Tag == null || treeNode.Tag.GetType() != typeof(AzzDiskNode))
                        return;

                    diskNodes[i] = (AzzDiskNode) treeNode.Tag;
                }

                // Before takes the target's own index and After the next one: a target at index 2
                // gives 2 for Before and 3 for After.
                int dropIndex;
                if (treeViewAdv1.DropPosition.Position == NodePosition.Before)
                    dropIndex = destinationAzzNodeParent.Nodes.IndexOf(destinationAzzNode);
                else
                    dropIndex = destinationAzzNodeParent.Nodes.IndexOf(destinationAzzNode) + 1;
                
                // The computed index goes to the mover, which inserts the disks into the catalog
                // at that position.
                diskMover.MoveDiskNodes(diskNodes, catalogNode, dropIndex);
            }
            else if (destinationAzzNodeParent.GetType() == typeof (AzzRootNode))
            {
                // Create the list of nodes that are about to be moved
                AzzRootNode rootNode = (AzzRootNode)destinationAzzNodeParent;
                AzzCatalogNode[] catalogNodes = new AzzCatalogNode[treeNodesToBeMoved.Length];
                for (int i = 0; i < treeNodesToBeMoved.Length; i++)
                {
                    TreeNodeAdv treeNode = treeNodesToBeMoved[i];

                    if (treeNode == null || treeNode.Tag == null || treeNode.Tag.GetType() != typeof(AzzCatalogNode))
                        return;

                    catalogNodes[i] = (AzzCatalogNode)treeNode.Tag;
                }

                int dropIndex;
                if (treeViewAdv1.DropPosition.Position == NodePosition.Before)
                    dropIndex = destinationAzzNodeParent.Nodes.IndexOf(destinationAzzNode);
                else
                    dropIndex = destinationAzzNodeParent.Nodes.IndexOf(destinationAzzNode) + 1;

                MoveCatalogNodes(catalogNodes, rootNode, dropIndex);
            }
        }

        /// <summary>
        /// Dropping onto a catalog accepts only disk nodes; a single other node stops the whole
        /// drop. Index -1 goes to the mover in place of a position, and the catalog is expanded
        /// afterwards.
        /// </summary>
        private void DropInsideNode(TreeNodeAdv destinationNode, IEnumerable<TreeNodeAdv> treeNodesToBeMoved)
        {
            // Check if the destination node is the proper type to accept them.
            AzzCatalogNode catalogNode = destinationNode.Tag as AzzCatalogNode;
            if (catalogNode == null)
                return;

            // Check that they are just disk nodes.
            List<AzzDiskNode> diskNodes = new List<AzzDiskNode>();
            foreach (TreeNodeAdv treeNode in treeNodesToBeMoved)
            {
                if (!IsDiskNode(treeNode))
                    return;

                diskNodes.Add((AzzDiskNode) treeNode.Tag);
            }

            diskMover.MoveDiskNodes(diskNodes, catalogNode, -1);
            destinationNode.Expand();
        }

        /// <summary>
        /// Compares the Tag's exact type, so a subclass of AzzDiskNode does not count.
        /// </summary>
        private static bool IsDiskNode(TreeNodeAdv treeNode)
        {
            return
                treeNode != null &&
                treeNode.Tag != null &&
                treeNode.Tag.GetType() == typeof (AzzDiskNode);
        }

        private void MoveCatalogNodes(IEnumerable<AzzCatalogNode> nodes, AzzRootNode destinationRootNode, int dropIndex)
        {
            foreach (AzzCatalogNode catalogNode in nodes)
            {
            }
        }

        /// <summary>
        /// Walks up from the target through every ancestor and returns false when the dragged node
        /// is the target or one of its ancestors. Example: dragging catalog A onto its disk D walks
        /// D, then A, finds a match and returns false. A null target returns true.
        /// </summary>
        private static bool CheckNodeParent(TreeNodeAdv parent, TreeNodeAdv node)
        {
            while (parent != null)
            {
                if (node == parent)
                    return false;

                parent = parent.Parent;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Only invalidates the control so it repaints; it does not reload the model.
        /// </summary>
        public void RefreshTreeView()
        {
            treeViewAdv1.Invalidate();
        }

        /// <summary>
        /// Write-only; GetTreeNode, and so Expand, Collapse and the SelectedAzzNode setter, only
        /// find nodes when the value given here is an AzzTreeModel.
        /// </summary>
        public ITreeModel Model
        {
            set
            {
                treeViewAdv1.Model = value;
            }
        }

        /// <summary>
        /// index chooses a node control from the list built in CreateNodeTemplates; 1 is the
        /// editable text box, and the cast requires a NodeTextBox there.
        /// </summary>
        public void StartEditingNode(int index)
        {
            NodeTextBox nodeTextBox = (NodeTextBox)treeViewAdv1.NodeControls[index];
            nodeTextBox.BeginEdit();
        }

        /// <summary>
        /// Starts a move drag of the current selection, which then goes through the drag handlers
        /// above.
        /// </summary>
        public void StartDragDropMove()
        {
            treeViewAdv1.DoDragDropSelectedNodes(DragDropEffects.Move);
        }

        /// <summary>
        /// Fires when the tree gains focus and reports it to the Presenter.
        /// </summary>
        private void treeViewAdv1_Enter(object sender, EventArgs e)
        {
            Presenter.CatalogsTreeFocussed();
        }

        private void treeViewAdv1_LostFocus(object sender, EventArgs e)
        {
            // Redraw the tree view.
            treeViewAdv1.Invalidate();
        }

        /// <summary>
        /// Every change to the selection is reported; the Presenter reads the new selection back
        /// through SelectedAzzNode or GetCurrentCatalog.
        /// </summary>
        private void treeViewAdv1_SelectionChanged(object sender, EventArgs e)
        {
            Presenter.TreeViewSelectionChanged();
        }

        /// <summary>
        /// Disposing components also frees the two context menus and the node controls added in
        /// CreateNodeTemplates.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Visual Components
        /// <summary>
        /// Owns the context menus and the node controls, so one Dispose call frees all of them.
        /// </summary>
        private IContainer components;
        private TreeViewAdv treeViewAdv1;
        /// <summary>
        /// Context menu for catalog nodes: rename, save, close, new disk and properties.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        /// <summary>
        /// Save, close and new disk are commanded items whose Presenter starts out null; the
        /// ICalmedorTreeView getters expose them so commands can be attached.
        /// </summary>
        private CommandedMenuItem saveToolStripMenuItem;
        private CommandedMenuItem newDiskToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private CommandedMenuItem closeToolStripMenuItem;
        /// <summary>
        /// Context menu for disk nodes: rename, delete and properties.
        /// </summary>
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem renameToolStripMenuItem1;
        private ToolStripMenuItem deleteToolStripMenuItem1;
        private ToolStripMenuItem propertiesToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Builds the control and both menus and wires the event handlers. Multi selection lets
        /// several nodes be dragged at once, and AllowDrop lets the tree receive the drops. The two
        /// rename items share one Click handler, and so do the two properties items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalmedorTreeView));
            this.treeViewAdv1 = new Aga.Controls.Tree.TreeViewAdv();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.closeToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newDiskToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewAdv1
            // 
            resources.ApplyResources(this.treeViewAdv1, "treeViewAdv1");
            this.treeViewAdv1.AllowDrop = true;
            this.treeViewAdv1.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewAdv1.DefaultToolTipProvider = null;
            this.treeViewAdv1.DisplayDraggingNodes = true;
            this.treeViewAdv1.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeViewAdv1.DragDropMarkWidth = 1F;
            this.treeViewAdv1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewAdv1.Model = null;
            this.treeViewAdv1.Name = "treeViewAdv1";
            this.treeViewAdv1.SelectedNode = null;
            this.treeViewAdv1.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.treeViewAdv1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.AzzTreeView_ItemDrag);
            this.treeViewAdv1.SelectionChanged += new System.EventHandler(this.treeViewAdv1_SelectionChanged);
            this.treeViewAdv1.DragDrop += new System.Windows.Forms.DragEventHandler(this.AzzTreeView_DragDrop);
            this.treeViewAdv1.DragEnter += new System.Windows.Forms.DragEventHandler(this.AzzTreeView_DragEnter);
            this.treeViewAdv1.DragOver += new System.Windows.Forms.DragEventHandler(this.AzzTreeView_DragOver);
            this.treeViewAdv1.Enter += new System.EventHandler(this.treeViewAdv1_Enter);
            this.treeViewAdv1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeViewAdv1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator1,
            this.newDiskToolStripMenuItem,
            this.toolStripSeparator2,
            this.propertiesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // renameToolStripMenuItem
            // 
            resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
            this.renameToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.edit;
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.HideWhenInactive = true;
            this.saveToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.save;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Presenter = null;
            // 
            // closeToolStripMenuItem
            // 
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.HideWhenInactive = true;
            this.closeToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.close;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Presenter = null;
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // newDiskToolStripMenuItem
            // 
            resources.ApplyResources(this.newDiskToolStripMenuItem, "newDiskToolStripMenuItem");
            this.newDiskToolStripMenuItem.HideWhenInactive = false;
            this.newDiskToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.cd2_16x16;
            this.newDiskToolStripMenuItem.Name = "newDiskToolStripMenuItem";
            this.newDiskToolStripMenuItem.Presenter = null;
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // propertiesToolStripMenuItem
            // 
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.properties;
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameToolStripMenuItem1,
            this.deleteToolStripMenuItem1,
            this.toolStripSeparator3,
            this.propertiesToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // renameToolStripMenuItem1
            // 
            resources.ApplyResources(this.renameToolStripMenuItem1, "renameToolStripMenuItem1");
            this.renameToolStripMenuItem1.Image = global::SelvoTro.Calmedor.Properties.Resources.edit;
            this.renameToolStripMenuItem1.Name = "renameToolStripMenuItem1";
            this.renameToolStripMenuItem1.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem1, "deleteToolStripMenuItem1");
            this.deleteToolStripMenuItem1.Image = global::SelvoTro.Calmedor.Properties.Resources.delete;
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // propertiesToolStripMenuItem1
            // 
            resources.ApplyResources(this.propertiesToolStripMenuItem1, "propertiesToolStripMenuItem1");
            this.propertiesToolStripMenuItem1.Image = global::SelvoTro.Calmedor.Properties.Resources.properties;
            this.propertiesToolStripMenuItem1.Name = "propertiesToolStripMenuItem1";
            this.propertiesToolStripMenuItem1.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // CalmedorTreeView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewAdv1);
            this.Name = "CalmedorTreeView";
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
