/*
 * Lets the user pick what a new disk reads: either a drive from a list or any folder. SetDrives
 * fills the list, and each row's Tag holds its DriveInformation. Selecting a row copies the
 * drive's root into the folder box, and the browse button copies its chosen folder there. RootPath
 * reads that box. SelectedDrive reports the chosen drive only while the box still matches that
 * drive's root, so editing the path by hand drops the drive choice.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SelvoTro.Calmedor.PhysicalDrives;
using SelvoTro.Calmedor.PhysicalDrives.WMI;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.Zaz.BinaryData;

namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    /// <summary>
    /// Wizard page that chooses what to read: a drive from the list, or a folder typed in or
    /// browsed for. Choosing a drive puts its root into the folder box.
    /// </summary>
    internal class DiskContentPanel : DiskContentPanelBase, IDiskContentPanelView
    {
        private Label labelInfo;
        private ListView listViewDrives;
        private ColumnHeader columnHeaderDrive;
        private ColumnHeader columnHeaderVolumeName;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderSize;
        private ColumnHeader columnHeaderFreeSpace;
        private TableLayoutPanel tableLayoutPanelRootPath;
        private Label labelRootPath;
        private TextBox textBoxRootPath;
        private Button buttonBrowse;
        private FolderBrowserDialog folderBrowserDialog;

        public DiskContentPanel()
        {
            InitializeComponent();
        }

        public string RootPath
        {
            get { return textBoxRootPath.Text; }
            set { textBoxRootPath.Text = value; }
        }

        /// <summary>
        /// The drive chosen in the list, as long as the folder box still holds its root;
        /// otherwise null.
        /// </summary>
        public DriveInformation SelectedDrive
        {
            get
            {
                if (listViewDrives.SelectedItems.Count == 0)
                    return null;

                DriveInformation drive = (DriveInformation)listViewDrives.SelectedItems[0].Tag;
                // Example: choosing a drive whose root is D:\ puts D:\ in the box. If the user
                // then types D:\Photos, the names differ and null is returned, so the source
                // counts as a plain folder.
                return drive.DriveInfo.Name == RootPath ? drive : null;
            }
        }

        public void SetDrives(DriveInformation[] drives)
        {
            listViewDrives.BeginUpdate();
            listViewDrives.Items.Clear();

            foreach (DriveInformation drive in drives)
            {
                LogicalDiskInfo info = drive.LogicalDiskInfo;
                ListViewItem item = new ListViewItem(info.DeviceID);
                item.SubItems.Add(info.VolumeName);
                // DriveType is nullable in the WMI data. Its number is cast to the DriveType enum
                // for the label, and a missing value leaves the cell empty.
                item.SubItems.Add(info.DriveType.HasValue ? ((DriveType)info.DriveType.Value).ToString() : string.Empty);
                item.SubItems.Add(FormatSize(info.Size));
                item.SubItems.Add(FormatSize(info.FreeSpace));
                item.Tag = drive;
                listViewDrives.Items.Add(item);
            }

            listViewDrives.EndUpdate();
        }

        private static string FormatSize(ulong? size)
        {
            // A missing size gives an empty cell rather than a zero.
            return size.HasValue ? DataSize.AutoConvert(new DataSize(size.Value)).ToString() : string.Empty;
        }

        private void listViewDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection leaves the folder box as it is, so a typed path survives a
            // deselect.
            if (listViewDrives.SelectedItems.Count == 0)
                return;

            DriveInformation drive = (DriveInformation)listViewDrives.SelectedItems[0].Tag;
            RootPath = drive.DriveInfo.Name;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current path only when that folder exists.
            if (Directory.Exists(RootPath))
                folderBrowserDialog.SelectedPath = RootPath;

            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                RootPath = folderBrowserDialog.SelectedPath;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiskContentPanel));
            labelInfo = new Label();
            listViewDrives = new ListView();
            columnHeaderDrive = new ColumnHeader();
            columnHeaderVolumeName = new ColumnHeader();
            columnHeaderType = new ColumnHeader();
            columnHeaderSize = new ColumnHeader();
            columnHeaderFreeSpace = new ColumnHeader();
            tableLayoutPanelRootPath = new TableLayoutPanel();
            labelRootPath = new Label();
            textBoxRootPath = new TextBox();
            buttonBrowse = new Button();
            folderBrowserDialog = new FolderBrowserDialog();
            tableLayoutPanelRootPath.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(labelInfo, "labelInfo");
            labelInfo.Dock = DockStyle.Top;
            labelInfo.Height = 24;

            resources.ApplyResources(columnHeaderDrive, "columnHeaderDrive");
            columnHeaderDrive.Width = 110;
            resources.ApplyResources(columnHeaderVolumeName, "columnHeaderVolumeName");
            columnHeaderVolumeName.Width = 100;
            resources.ApplyResources(columnHeaderType, "columnHeaderType");
            columnHeaderType.Width = 70;
            resources.ApplyResources(columnHeaderSize, "columnHeaderSize");
            columnHeaderSize.TextAlign = HorizontalAlignment.Right;
            columnHeaderSize.Width = 75;
            resources.ApplyResources(columnHeaderFreeSpace, "columnHeaderFreeSpace");
            columnHeaderFreeSpace.TextAlign = HorizontalAlignment.Right;
            columnHeaderFreeSpace.Width = 75;
            listViewDrives.Columns.AddRange(new ColumnHeader[] {
                columnHeaderDrive,
                columnHeaderVolumeName,
                columnHeaderType,
                columnHeaderSize,
                columnHeaderFreeSpace});
            listViewDrives.Dock = DockStyle.Fill;
            listViewDrives.FullRowSelect = true;
            listViewDrives.HideSelection = false;
            listViewDrives.MultiSelect = false;
            listViewDrives.View = View.Details;
            listViewDrives.SelectedIndexChanged += listViewDrives_SelectedIndexChanged;

            resources.ApplyResources(labelRootPath, "labelRootPath");
            labelRootPath.Anchor = AnchorStyles.Left;
            labelRootPath.AutoSize = true;
            textBoxRootPath.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            resources.ApplyResources(buttonBrowse, "buttonBrowse");
            buttonBrowse.Click += buttonBrowse_Click;
            resources.ApplyResources(folderBrowserDialog, "folderBrowserDialog");

            tableLayoutPanelRootPath.ColumnCount = 3;
            tableLayoutPanelRootPath.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanelRootPath.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelRootPath.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanelRootPath.RowCount = 1;
            tableLayoutPanelRootPath.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelRootPath.Controls.Add(labelRootPath, 0, 0);
            tableLayoutPanelRootPath.Controls.Add(textBoxRootPath, 1, 0);
            tableLayoutPanelRootPath.Controls.Add(buttonBrowse, 2, 0);
            tableLayoutPanelRootPath.Dock = DockStyle.Bottom;
            tableLayoutPanelRootPath.Height = 36;
            tableLayoutPanelRootPath.Padding = new Padding(0, 6, 0, 0);

            // The list is added first so that it fills what the label and the folder row leave.
            Controls.Add(listViewDrives);
            Controls.Add(labelInfo);
            Controls.Add(tableLayoutPanelRootPath);
            Size = new System.Drawing.Size(450, 250);
            tableLayoutPanelRootPath.ResumeLayout(false);
            tableLayoutPanelRootPath.PerformLayout();
            ResumeLayout(false);
        }
    }
}
