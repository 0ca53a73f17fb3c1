/*
 * Builds the main window from its module views and hands each one out through its view interface,
 * so presenters reach the menu, tool bar, tree, child list, details and status bar through this
 * form. On first show it sizes the splitters, then starts the child list, the tree's presenter and
 * its own presenter in that order. Closing asks Presenter first and tells it afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.Views.FormModules;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// The main window: menu, tool bar, the catalog tree on the left, the opened item's children
    /// above its details on the right, and the status bar.
    /// </summary>
    internal class CalmedorForm : FormBase<CalmedorPresenter>, ICalmedorView
    {
        private CalmedorMainMenu mainMenu;
        private CalmedorToolBar toolBar;
        private CalmedorTreeView treeView;
        private CalmedorItemChildren itemChildren;
        private CalmedorItemDetails itemDetails;
        private CalmedorStatusBar statusBar;
        private SplitContainer splitContainerTree;
        private SplitContainer splitContainerItem;

        public CalmedorForm()
        {
            InitializeComponent();
        }

        public string Title
        {
            set { Text = value; }
        }

        public ICalmedorMainMenuView MainMenuView
        {
            get { return mainMenu; }
        }

        public ICalmedorToolBarView ToolBarView
        {
            get { return toolBar; }
        }

        public ICalmedorTreeView TreeView
        {
            get { return treeView; }
        }

        public ICalmedorItemChildrenView ItemChildrenView
        {
            get { return itemChildren; }
        }

        public ICalmedorItemDetailsView ItemDetailsView
        {
            get { return itemDetails; }
        }

        public ICalmedorStatusBarView StatusBarView
        {
            get { return statusBar; }
        }

        private void CalmedorForm_Shown(object sender, EventArgs e)
        {
            splitContainerTree.SplitterDistance = 250;
            // The splitter distances are set once the form has its real size. The lower pane
            // starts at two thirds of the height: for example, a 540-pixel-high container puts the
            // divider at 360.
            splitContainerItem.SplitterDistance = splitContainerItem.Height * 2 / 3;

            // The list follows the current item, so it listens before the tree fills and selects.
            itemChildren.ViewFirstShown();
            treeView.Presenter.ViewWasShown();
            Presenter.ViewWasShown();
        }

        private void CalmedorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ViewClosing returns false to keep the window open, and the negation turns that into
            // Cancel.
            e.Cancel = !Presenter.ViewClosing();
        }

        private void CalmedorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only when the close went through, meaning ViewClosing did not cancel it.
            Presenter.ViewWasClosed();
        }

        private void InitializeComponent()
        {
            mainMenu = new CalmedorMainMenu();
            toolBar = new CalmedorToolBar();
            treeView = new CalmedorTreeView();
            itemChildren = new CalmedorItemChildren();
            itemDetails = new CalmedorItemDetails();
            statusBar = new CalmedorStatusBar();
            splitContainerTree = new SplitContainer();
            splitContainerItem = new SplitContainer();
            SuspendLayout();

            treeView.Dock = DockStyle.Fill;
            itemChildren.Dock = DockStyle.Fill;
            itemDetails.Dock = DockStyle.Fill;

            splitContainerItem.Dock = DockStyle.Fill;
            splitContainerItem.Orientation = Orientation.Horizontal;
            splitContainerItem.Panel1.Controls.Add(itemChildren);
            splitContainerItem.Panel2.Controls.Add(itemDetails);

            splitContainerTree.Dock = DockStyle.Fill;
            splitContainerTree.Panel1.Controls.Add(treeView);
            splitContainerTree.Panel2.Controls.Add(splitContainerItem);

            mainMenu.Dock = DockStyle.Top;
            mainMenu.Height = 24;
            toolBar.Dock = DockStyle.Top;
            toolBar.Height = 25;
            statusBar.Dock = DockStyle.Bottom;

            // Docking runs from the last control added to the first, so the menu ends up on top.
            Controls.Add(splitContainerTree);
            Controls.Add(statusBar);
            Controls.Add(toolBar);
            Controls.Add(mainMenu);

            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Shown += CalmedorForm_Shown;
            FormClosing += CalmedorForm_FormClosing;
            FormClosed += CalmedorForm_FormClosed;
            ResumeLayout(false);
        }
    }
}
