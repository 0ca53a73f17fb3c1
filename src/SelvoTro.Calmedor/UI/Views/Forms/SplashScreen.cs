/*
 * Shows the loader's status text and progress in a borderless window, centered on the screen and
 * kept off the taskbar, and tells its presenter once the window is first shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// Borderless window shown while the loader runs: the loader's status text and its progress.
    /// </summary>
    internal class SplashScreen : FormBase<SplashScreenPresenter>, ISplashScreenView
    {
        private Label labelStatusText;
        private ProgressBar progressBar;

        public SplashScreen()
        {
            InitializeComponent();
        }

        public string StatusText
        {
            set { labelStatusText.Text = value; }
        }

        public int ProgressPercent
        {
            // Clamps to the bar's range of 0 to 100, so 150 shows as 100 and -5 shows as 0.
            set { progressBar.Value = Math.Max(0, Math.Min(100, value)); }
        }

        private void SplashScreen_Shown(object sender, EventArgs e)
        {
            Presenter.ViewWasShown();
        }

        private void InitializeComponent()
        {
            labelStatusText = new Label();
            progressBar = new ProgressBar();
            SuspendLayout();

            labelStatusText.Location = new Point(20, 40);
            labelStatusText.Size = new Size(360, 20);

            progressBar.Location = new Point(20, 70);
            progressBar.Size = new Size(360, 20);

            ClientSize = new Size(400, 120);
            Controls.Add(labelStatusText);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Shown += SplashScreen_Shown;
            ResumeLayout(false);
        }
    }
}
