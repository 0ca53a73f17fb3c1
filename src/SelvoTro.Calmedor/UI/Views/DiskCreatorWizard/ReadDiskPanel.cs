/*
 * Wizard panel shown while a disk is read, with a wait message and a loading image whose text and
 * visibility the presenter sets. Every accessor can be called from any thread: off the UI thread
 * it runs itself again through Invoke before touching its control.
 */
using System.Windows.Forms;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    internal partial class ReadDiskPanel : ReadDiskPanelBase, IReadDiskPanelView, IView<ReadDiskPanelPresenter>, IView
    {
        public ReadDiskPanel()
        {
            InitializeComponent();
        }

        public bool LoadingImageVisible
        {
            get
            {
                // Off the UI thread, the getter blocks in Invoke until the UI thread returns the
                // picture box's visibility.
                if (InvokeRequired)
                {
                    GetBoolValueDelegate d = () => LoadingImageVisible;
                    return (bool)Invoke(d);
                }
                return pictureBoxLoadingImage.Visible;
            }
            set
            {
                if (InvokeRequired)
                {
                    SetBoolValueDelegate d = v => LoadingImageVisible = v;
                    Invoke(d, value);
                    return;
                }

                pictureBoxLoadingImage.Visible = value;
            }
        }

        public string PleaseWaitText
        {
            get
            {
                if (InvokeRequired)
                {
                    GetStringValueDelegate d = () => PleaseWaitText;
                    return (string)Invoke(d);
                }
                return labelWaitMessage.Text;
            }
            set
            {
                // The setter passes the new text through Invoke and returns, so labelWaitMessage
                // is written only on the UI thread.
                if (InvokeRequired)
                {
                    SetStringValueDelegate d = v => PleaseWaitText = v;
                    Invoke(d, value);
                    return;
                }
                labelWaitMessage.Text = value;
            }
        }
    }
}
