/*
 * Runs the search window as a passive view: user actions are forwarded to Presenter, which reads
 * the pattern and option states back through the getters and pushes results, status, progress,
 * enabled states and column layout in through the setters and SetColumn methods. The window's life
 * reaches the presenter in order: ViewShown on first display, ViewClosing as a veto, then
 * ViewWasClosed. Only StatusText, ProgressPercent and ProgressBarVisible move themselves onto the
 * UI thread; every other member touches its control directly and must be called on that thread.
 * The SetColumn methods find columns by name, so apart from the declared Icon column they reach
 * only columns generated from the DataView last given to SearchResults.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// Window that shows the search form. Every user action is passed to Presenter, and the
    /// presenter drives the form through the ISearchView members.
    /// </summary>
    internal class SearchForm : SearchFormBase, ISearchView
    {
        /// <summary>
        /// Disposed in Dispose when it is not null; the controls themselves are disposed through
        /// the form's Controls collection instead.
        /// </summary>
        private IContainer components;
        private TextBox textBoxSearchPattern;
        private Button buttonSearch;
        private DataGridView dataGridViewSearchResults;
        /// <summary>
        /// Declared with the name "Icon" and bound to the "Icon" data property, so SetColumn calls
        /// with "Icon" reach it whether or not a DataView is bound.
        /// </summary>
        private DataGridViewImageColumn dataGridViewImageColumnIcon;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelStatusText;
        /// <summary>
        /// Written only through ProgressPercent and ProgressBarVisible, which may be called from a
        /// worker thread.
        /// </summary>
        private ToolStripProgressBar toolStripProgressBarProgress;
        private CheckBox checkBoxMatchCase;
        private CheckBox checkBoxSearchDescriptions;
        private CheckBox checkBoxSearchCatalogDescriptions;
        private CheckBox checkBoxSearchDiskDescriptions;
        /// <summary>
        /// Starts checked, as does checkBoxSearchDiskNames; InitializeComponent sets Checked on no
        /// other option box.
        /// </summary>
        private CheckBox checkBoxSearchCatalogNames;
        private CheckBox checkBoxSearchDiskNames;
        /// <summary>
        /// Holds flowLayoutPanelOptions, which holds the three pattern radio buttons and all six
        /// check boxes.
        /// </summary>
        private GroupBox groupBoxSearchOptions;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanelTextPatternType;
        private RadioButton radioButtonPatternPlainText;
        private RadioButton radioButtonPatternRegEx;
        private RadioButton radioButtonPatternWilldcards;
        private Label label1;
        private FlowLayoutPanel flowLayoutPanelOptions;
        /// <summary>
        /// Stacks four rows from top to bottom: the pattern row, the options group, the results
        /// grid and the Close and Hide buttons.
        /// </summary>
        private TableLayoutPanel tableLayoutPanelContent;
        private TableLayoutPanel tableLayoutPanelTextPattern;
        private Panel panelContent;
        private FlowLayoutPanel flowLayoutPanel3;
        private Button buttonHide;
        private Button buttonClose;

        public SearchForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown is raised only the first time the form is displayed, so showing the same form
        /// again after hiding it does not call ViewShown again.
        /// </summary>
        private void SearchForm_Shown(object sender, EventArgs e)
        {
            Presenter.ViewShown();
        }

        private void SearchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed follows only a FormClosing that was not cancelled, so this runs only
            // after ViewClosing has returned true.
            Presenter.ViewWasClosed();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            Presenter.SearchButtonClicked();
        }

        private void textBoxSearchPattern_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts a search just like the button does.
            if (e.KeyCode == Keys.Enter)
            {
                // This path does not check SearchButtonEnabled; only SearchPatternEnabled, by
                // disabling the text box, stops Enter from reaching this handler.
                Presenter.SearchButtonClicked();
                // This keeps the text box from handling the Enter itself.
                e.SuppressKeyPress = true;
            }
        }

        private void dataGridViewSearchResults_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a header cell give an index of -1 and are ignored.
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                // The column index counts the grid's columns, with the declared Icon column added
                // first, so it can differ from the position of the same field in the bound
                // DataView.
                Presenter.CellDoubleClicked(e.RowIndex, e.ColumnIndex);
            }
        }

        private void buttonHide_Click(object sender, EventArgs e)
        {
            Presenter.HideButtonClicked();
        }

        public string SearchPattern
        {
            get { return textBoxSearchPattern.Text; }
            set { textBoxSearchPattern.Text = value; }
        }

        public string StatusText
        {
            // Invoke blocks the worker until the UI thread runs the setter, so the UI thread must
            // not itself be waiting on that worker at the time.
            set
            {
                // Can be set from a worker thread. Invoke blocks the caller and runs this setter
                // again on the UI thread, where InvokeRequired is false.
                if (InvokeRequired)
                    Invoke((SetStringValueDelegate)delegate(string v) { StatusText = v; }, value);
                else
                    toolStripStatusLabelStatusText.Text = value;
            }
        }

        public int ProgressPercent
        {
            set
            {
                // The value must lie between the bar's Minimum and Maximum, or setting Value
                // throws.
                if (InvokeRequired)
                    Invoke((SetIntValueDelegate)(v => ProgressPercent = v), value);
                else
                    toolStripProgressBarProgress.Value = value;
            }
        }

        public bool ProgressBarVisible
        {
            set
            {
                // The lambda is cast to a named delegate type because Invoke takes a Delegate, and
                // a lambda converts only to a concrete delegate type.
                if (InvokeRequired)
                    Invoke((SetBoolValueDelegate)(v => ProgressBarVisible = v), value);
                else
                    toolStripProgressBarProgress.Visible = value;
            }
        }

        public bool SearchOptionsEnabled
        {
            // Disabling the group box also disables every option control inside it.
            set { groupBoxSearchOptions.Enabled = value; }
        }

        public bool PatternTypePlainTextChecked
        {
            get { return radioButtonPatternPlainText.Checked; }
            // The three pattern radio buttons share one panel. Checking one clears the others, but
            // setting false can leave none checked.
            set { radioButtonPatternPlainText.Checked = value; }
        }

        public bool PatternTypeWildcardsChecked
        {
            get { return radioButtonPatternWilldcards.Checked; }
            set { radioButtonPatternWilldcards.Checked = value; }
        }

        public bool PatternTypeRegExChecked
        {
            get { return radioButtonPatternRegEx.Checked; }
            set { radioButtonPatternRegEx.Checked = value; }
        }

        public bool MatchCaseChecked
        {
            get { return checkBoxMatchCase.Checked; }
            set { checkBoxMatchCase.Checked = value; }
        }

        public bool SearchCatalogNamesChecked
        {
            get { return checkBoxSearchCatalogNames.Checked; }
            set { checkBoxSearchCatalogNames.Checked = value; }
        }

        public bool SearchDiskNamesChecked
        {
            get { return checkBoxSearchDiskNames.Checked; }
            set { checkBoxSearchDiskNames.Checked = value; }
        }

        public bool SearchDescriptionsChecked
        {
            get { return checkBoxSearchDescriptions.Checked; }
            set { checkBoxSearchDescriptions.Checked = value; }
        }

        public bool SearchCatalogDescriptionsChecked
        {
            get { return checkBoxSearchCatalogDescriptions.Checked; }
            set { checkBoxSearchCatalogDescriptions.Checked = value; }
        }

        public bool SearchDiskDescriptionsChecked
        {
            get { return checkBoxSearchDiskDescriptions.Checked; }
            set { checkBoxSearchDiskDescriptions.Checked = value; }
        }

        /// <summary>
        /// Assigning a new DataView may regenerate the bound columns, so the SetColumn methods are
        /// called after this setter, not before.
        /// </summary>
        public DataView SearchResults
        {
            set { dataGridViewSearchResults.DataSource = value; }
        }

        public void SetColumnWidth(string columnName, int width)
        {
            // The name indexer returns null for an unknown column, so a missing name is ignored
            // silently.
            DataGridViewColumn column = dataGridViewSearchResults.Columns[columnName];
            if (column != null)
            {
                // A width below the column's MinimumWidth makes this setter throw.
                column.Width = width;
            }
        }

        public void SetColumnHorizontalAlignment(string columnName, int alignment)
        {
            DataGridViewColumn column = dataGridViewSearchResults.Columns[columnName];
            if (column != null)
            {
                // Only the sign matters. For example, -1 aligns left, 0 centres and 5 aligns
                // right, and the header follows the cells.
                if (alignment < 0)
                {
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else if (alignment > 0)
                {
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
        }

        public void SetColumnHeaderText(string columnName, string text)
        {
            DataGridViewColumn column = dataGridViewSearchResults.Columns[columnName];
            if (column != null)
            {
                // Only the header caption changes; the column is still found by its Name, not by
                // this text.
                column.HeaderText = text;
            }
        }

        public void SetColumnPadding(string columnName, int left, int top, int right, int bottom)
        {
            DataGridViewColumn column = dataGridViewSearchResults.Columns[columnName];
            if (column != null)
            {
                // The padding goes on the default cell style only, so header cells keep their own
                // padding.
                column.DefaultCellStyle.Padding = new Padding(left, top, right, bottom);
            }
        }

        public void SetColumnFixed(string columnName, bool value)
        {
            DataGridViewColumn column = dataGridViewSearchResults.Columns[columnName];
            if (column != null)
            {
                // Here true means fixed, so the user cannot resize the column.
                column.Resizable = value ? DataGridViewTriState.False : DataGridViewTriState.True;
            }
        }

        public void SetColumnVisible(string columnName, bool value)
        {
            DataGridViewColumn column = dataGridViewSearchResults.Columns[columnName];
            if (column != null)
            {
                // A hidden column stays in the Columns collection, so later lookups by name still
                // find it and the indexes of the other columns do not shift.
                column.Visible = value;
            }
        }

        public string SearchButtonText
        {
            set { buttonSearch.Text = value; }
        }

        public bool SearchButtonEnabled
        {
            set { buttonSearch.Enabled = value; }
        }

        public bool SearchPatternEnabled
        {
            set { textBoxSearchPattern.Enabled = value; }
        }

        public void FocusSearchPattern()
        {
            // Focus has no effect while the text box is disabled through SearchPatternEnabled or
            // the window is not yet visible.
            textBoxSearchPattern.Focus();
        }

        private void SearchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing goes ahead only if the presenter agrees. Returning false keeps the window
            // open, including when the Close button was used.
            e.Cancel = !Presenter.ViewClosing();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // This goes through FormClosing, so the presenter can still refuse the close.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Controls added to the form are disposed by base.Dispose as children, so only the
                // components container is handled here.
                components.Dispose();
            }
            // This runs for both values of disposing, so the base class always releases its window
            // handle and the child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout here must stay paired with its EndInit and
        /// ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            textBoxSearchPattern = new TextBox();
            buttonSearch = new Button();
            dataGridViewSearchResults = new DataGridView();
            dataGridViewImageColumnIcon = new DataGridViewImageColumn();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabelStatusText = new ToolStripStatusLabel();
            toolStripProgressBarProgress = new ToolStripProgressBar();
            checkBoxMatchCase = new CheckBox();
            checkBoxSearchDescriptions = new CheckBox();
            checkBoxSearchCatalogDescriptions = new CheckBox();
            checkBoxSearchDiskDescriptions = new CheckBox();
            checkBoxSearchCatalogNames = new CheckBox();
            checkBoxSearchDiskNames = new CheckBox();
            groupBoxSearchOptions = new GroupBox();
            flowLayoutPanelOptions = new FlowLayoutPanel();
            flowLayoutPanelTextPatternType = new FlowLayoutPanel();
            radioButtonPatternPlainText = new RadioButton();
            radioButtonPatternWilldcards = new RadioButton();
            radioButtonPatternRegEx = new RadioButton();
            flowLayoutPanel1 = new FlowLayoutPanel();
            flowLayoutPanel2 = new FlowLayoutPanel();
            label1 = new Label();
            tableLayoutPanelContent = new TableLayoutPanel();
            tableLayoutPanelTextPattern = new TableLayoutPanel();
            flowLayoutPanel3 = new FlowLayoutPanel();
            buttonClose = new Button();
            buttonHide = new Button();
            panelContent = new Panel();
            ((ISupportInitialize)dataGridViewSearchResults).BeginInit();
            statusStrip1.SuspendLayout();
            groupBoxSearchOptions.SuspendLayout();
            flowLayoutPanelOptions.SuspendLayout();
            flowLayoutPanelTextPatternType.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            tableLayoutPanelContent.SuspendLayout();
            tableLayoutPanelTextPattern.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            panelContent.SuspendLayout();
            SuspendLayout();
            // 
            // textBoxSearchPattern
            // 
            resources.ApplyResources(textBoxSearchPattern, "textBoxSearchPattern");
            textBoxSearchPattern.Name = "textBoxSearchPattern";
            textBoxSearchPattern.KeyDown += textBoxSearchPattern_KeyDown;
            // 
            // buttonSearch
            // 
            resources.ApplyResources(buttonSearch, "buttonSearch");
            buttonSearch.Name = "buttonSearch";
            buttonSearch.UseVisualStyleBackColor = true;
            buttonSearch.Click += buttonSearch_Click;
            // 
            // dataGridViewSearchResults
            // 
            dataGridViewSearchResults.AllowUserToAddRows = false;
            dataGridViewSearchResults.AllowUserToDeleteRows = false;
            dataGridViewSearchResults.AllowUserToResizeRows = false;
            resources.ApplyResources(dataGridViewSearchResults, "dataGridViewSearchResults");
            dataGridViewSearchResults.BackgroundColor = Color.White;
            dataGridViewSearchResults.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewSearchResults.CellBorderStyle = DataGridViewCellBorderStyle.None;
            // Mono generates no column for the byte[] icon data, so the image column is declared
            // here; a bound column with the same DataPropertyName is not generated twice.
            dataGridViewSearchResults.Columns.Add(dataGridViewImageColumnIcon);
            dataGridViewSearchResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dataGridViewSearchResults.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewSearchResults.Name = "dataGridViewSearchResults";
            dataGridViewSearchResults.ReadOnly = true;
            dataGridViewSearchResults.RowHeadersVisible = false;
            dataGridViewSearchResults.RowTemplate.Height = 17;
            dataGridViewSearchResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewSearchResults.CellDoubleClick += dataGridViewSearchResults_CellDoubleClick;
            // 
            // dataGridViewImageColumnIcon
            // 
            dataGridViewImageColumnIcon.DataPropertyName = "Icon";
            dataGridViewImageColumnIcon.Name = "Icon";
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripStatusLabelStatusText,
                toolStripProgressBarProgress});
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabelStatusText
            // 
            toolStripStatusLabelStatusText.Name = "toolStripStatusLabelStatusText";
            resources.ApplyResources(toolStripStatusLabelStatusText, "toolStripStatusLabelStatusText");
            toolStripStatusLabelStatusText.Spring = true;
            // 
            // toolStripProgressBarProgress
            // 
            toolStripProgressBarProgress.Name = "toolStripProgressBarProgress";
            resources.ApplyResources(toolStripProgressBarProgress, "toolStripProgressBarProgress");
            // 
            // checkBoxMatchCase
            // 
            resources.ApplyResources(checkBoxMatchCase, "checkBoxMatchCase");
            checkBoxMatchCase.Name = "checkBoxMatchCase";
            checkBoxMatchCase.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchDescriptions
            // 
            resources.ApplyResources(checkBoxSearchDescriptions, "checkBoxSearchDescriptions");
            checkBoxSearchDescriptions.Name = "checkBoxSearchDescriptions";
            checkBoxSearchDescriptions.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchCatalogDescriptions
            // 
            resources.ApplyResources(checkBoxSearchCatalogDescriptions, "checkBoxSearchCatalogDescriptions");
            checkBoxSearchCatalogDescriptions.Name = "checkBoxSearchCatalogDescriptions";
            checkBoxSearchCatalogDescriptions.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchDiskDescriptions
            // 
            resources.ApplyResources(checkBoxSearchDiskDescriptions, "checkBoxSearchDiskDescriptions");
            checkBoxSearchDiskDescriptions.Name = "checkBoxSearchDiskDescriptions";
            checkBoxSearchDiskDescriptions.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchCatalogNames
            // 
            resources.ApplyResources(checkBoxSearchCatalogNames, "checkBoxSearchCatalogNames");
            checkBoxSearchCatalogNames.Checked = true;
            checkBoxSearchCatalogNames.CheckState = CheckState.Checked;
            checkBoxSearchCatalogNames.Name = "checkBoxSearchCatalogNames";
            checkBoxSearchCatalogNames.UseVisualStyleBackColor = true;
            // 
            // checkBoxSearchDiskNames
            // 
            resources.ApplyResources(checkBoxSearchDiskNames, "checkBoxSearchDiskNames");
            checkBoxSearchDiskNames.Checked = true;
            checkBoxSearchDiskNames.CheckState = CheckState.Checked;
            checkBoxSearchDiskNames.Name = "checkBoxSearchDiskNames";
            checkBoxSearchDiskNames.UseVisualStyleBackColor = true;
            // 
            // groupBoxSearchOptions
            // 
            resources.ApplyResources(groupBoxSearchOptions, "groupBoxSearchOptions");
            groupBoxSearchOptions.Controls.Add(flowLayoutPanelOptions);
            groupBoxSearchOptions.Name = "groupBoxSearchOptions";
            groupBoxSearchOptions.TabStop = false;
            // 
            // flowLayoutPanelOptions
            // 
            resources.ApplyResources(flowLayoutPanelOptions, "flowLayoutPanelOptions");
            flowLayoutPanelOptions.Controls.Add(flowLayoutPanelTextPatternType);
            flowLayoutPanelOptions.Controls.Add(flowLayoutPanel1);
            flowLayoutPanelOptions.Controls.Add(flowLayoutPanel2);
            flowLayoutPanelOptions.Name = "flowLayoutPanelOptions";
            // 
            // flowLayoutPanelTextPatternType
            // 
            resources.ApplyResources(flowLayoutPanelTextPatternType, "flowLayoutPanelTextPatternType");
            flowLayoutPanelTextPatternType.Controls.Add(radioButtonPatternPlainText);
            flowLayoutPanelTextPatternType.Controls.Add(radioButtonPatternWilldcards);
            flowLayoutPanelTextPatternType.Controls.Add(radioButtonPatternRegEx);
            flowLayoutPanelTextPatternType.Name = "flowLayoutPanelTextPatternType";
            // 
            // radioButtonPatternPlainText
            // 
            resources.ApplyResources(radioButtonPatternPlainText, "radioButtonPatternPlainText");
            radioButtonPatternPlainText.Name = "radioButtonPatternPlainText";
            radioButtonPatternPlainText.TabStop = true;
            radioButtonPatternPlainText.UseVisualStyleBackColor = true;
            // 
            // radioButtonPatternWilldcards
            // 
            resources.ApplyResources(radioButtonPatternWilldcards, "radioButtonPatternWilldcards");
            radioButtonPatternWilldcards.Name = "radioButtonPatternWilldcards";
            radioButtonPatternWilldcards.TabStop = true;
            radioButtonPatternWilldcards.UseVisualStyleBackColor = true;
            // 
            // radioButtonPatternRegEx
            // 
            resources.ApplyResources(radioButtonPatternRegEx, "radioButtonPatternRegEx");
            radioButtonPatternRegEx.Name = "radioButtonPatternRegEx";
            radioButtonPatternRegEx.TabStop = true;
            radioButtonPatternRegEx.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            flowLayoutPanel1.Controls.Add(checkBoxMatchCase);
            flowLayoutPanel1.Controls.Add(checkBoxSearchCatalogNames);
            flowLayoutPanel1.Controls.Add(checkBoxSearchDiskNames);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(flowLayoutPanel2, "flowLayoutPanel2");
            flowLayoutPanel2.Controls.Add(checkBoxSearchDescriptions);
            flowLayoutPanel2.Controls.Add(checkBoxSearchCatalogDescriptions);
            flowLayoutPanel2.Controls.Add(checkBoxSearchDiskDescriptions);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // tableLayoutPanelContent
            // 
            resources.ApplyResources(tableLayoutPanelContent, "tableLayoutPanelContent");
            tableLayoutPanelContent.Controls.Add(dataGridViewSearchResults, 0, 2);
            tableLayoutPanelContent.Controls.Add(groupBoxSearchOptions, 0, 1);
            tableLayoutPanelContent.Controls.Add(tableLayoutPanelTextPattern, 0, 0);
            tableLayoutPanelContent.Controls.Add(flowLayoutPanel3, 0, 3);
            tableLayoutPanelContent.Name = "tableLayoutPanelContent";
            // 
            // tableLayoutPanelTextPattern
            // 
            resources.ApplyResources(tableLayoutPanelTextPattern, "tableLayoutPanelTextPattern");
            tableLayoutPanelTextPattern.Controls.Add(label1, 0, 0);
            tableLayoutPanelTextPattern.Controls.Add(textBoxSearchPattern, 1, 0);
            tableLayoutPanelTextPattern.Controls.Add(buttonSearch, 2, 0);
            tableLayoutPanelTextPattern.Name = "tableLayoutPanelTextPattern";
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(flowLayoutPanel3, "flowLayoutPanel3");
            flowLayoutPanel3.Controls.Add(buttonClose);
            flowLayoutPanel3.Controls.Add(buttonHide);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // buttonClose
            // 
            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.Name = "buttonClose";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += buttonClose_Click;
            // 
            // buttonHide
            // 
            resources.ApplyResources(buttonHide, "buttonHide");
            buttonHide.Name = "buttonHide";
            buttonHide.UseVisualStyleBackColor = true;
            buttonHide.Click += buttonHide_Click;
            // 
            // panelContent
            // 
            panelContent.Controls.Add(tableLayoutPanelContent);
            resources.ApplyResources(panelContent, "panelContent");
            panelContent.Name = "panelContent";
            // 
            // SearchForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelContent);
            Controls.Add(statusStrip1);
            MinimizeBox = false;
            Name = "SearchForm";
            ShowInTaskbar = false;
            FormClosing += SearchForm_FormClosing;
            FormClosed += SearchForm_FormClosed;
            Shown += SearchForm_Shown;
            ((ISupportInitialize)dataGridViewSearchResults).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            groupBoxSearchOptions.ResumeLayout(false);
            groupBoxSearchOptions.PerformLayout();
            flowLayoutPanelOptions.ResumeLayout(false);
            flowLayoutPanelOptions.PerformLayout();
            flowLayoutPanelTextPatternType.ResumeLayout(false);
            flowLayoutPanelTextPatternType.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            tableLayoutPanelContent.ResumeLayout(false);
            tableLayoutPanelContent.PerformLayout();
            tableLayoutPanelTextPattern.ResumeLayout(false);
            tableLayoutPanelTextPattern.PerformLayout();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            panelContent.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
