/*
 * Status bar view with two write-only texts that the presenter sets: a stretching status label and
 * a bordered label to its right. Load notifies the presenter.
 */
using System;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    /// <summary>
    /// Status bar of the main window: the status text and the default gate. The texts may be set
    /// from other threads.
    /// </summary>
    internal class CalmedorStatusBar : CalmedorStatusBarBase, ICalmedorStatusBarView
    {
        private StatusStrip statusStrip;
        private ToolStripStatusLabel labelStatusText;
        private ToolStripStatusLabel labelDefaultGateName;

        public CalmedorStatusBar()
        {
            InitializeComponent();
        }

        public string StatusText
        {
            set
            {
                // Called from a worker thread, the setter re-runs itself on the UI thread through
                // Invoke and returns. Invoke waits, so the caller blocks until the label is
                // updated.
                if (InvokeRequired)
                {
                    Invoke(new SetStringValueDelegate(v => StatusText = v), value);
                    return;
                }
                labelStatusText.Text = value;
            }
        }

        public string StatusDefaultGateName
        {
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new SetStringValueDelegate(v => StatusDefaultGateName = v), value);
                    return;
                }
                labelDefaultGateName.Text = value;
            }
        }

        private void CalmedorStatusBar_Load(object sender, EventArgs e)
        {
            Presenter.ViewLoaded();
        }

        /// <summary>
        /// Spring makes the status label take the strip's spare width, which pushes the gate label
        /// to the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            statusStrip = new StatusStrip();
            labelStatusText = new ToolStripStatusLabel();
            labelDefaultGateName = new ToolStripStatusLabel();
            SuspendLayout();

            labelStatusText.Spring = true;
            labelStatusText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelDefaultGateName.BorderSides = ToolStripStatusLabelBorderSides.Left;
            statusStrip.Items.AddRange(new ToolStripItem[] { labelStatusText, labelDefaultGateName });
            statusStrip.Dock = DockStyle.Fill;
            statusStrip.SizingGrip = false;

            Controls.Add(statusStrip);
            Height = 22;
            Load += CalmedorStatusBar_Load;
            ResumeLayout(false);
        }
    }
}
