/*
 * Shows a Windows Forms open or save dialog, set up from this object's properties, and turns the
 * chosen path into a FileLocation. The caller sets ActionType and the dialog options, then calls
 * GetFileLocation. A null result with Cancel set means the user dismissed the dialog. A null
 * result with Cancel clear means ActionType matched neither the load case nor the save case.
 */
using System.IO;
using System.Windows.Forms;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    public class WinRequestFileLocation
    {
        private GateActionType actionType;
        private bool cancel;
        private string dialogTitle = string.Empty;
        /// <summary>
        /// The filter is a bar-separated list of display-text and pattern pairs; the default offers
        /// a single All Files entry.
        /// </summary>
        private string dialogFilter = "All Files (*.*)|*.*";
        /// <summary>
        /// FilterIndex is one-based, so 1 selects the first pair in the filter.
        /// </summary>
        private int dialogFilterIndex = 1;
        /// <summary>
        /// This is evaluated when the object is constructed, so later changes to the process's
        /// current directory do not affect it.
        /// </summary>
        private string initialDirectory = Directory.GetCurrentDirectory();
        private IWin32Window owner;
        private string initialFileName;

        public GateActionType ActionType
        {
            get { return actionType; }
            set { actionType = value; }
        }

        /// <summary>
        /// Read-only from outside. GetFileLocation resets it on every call and sets it only when
        /// the user does not confirm the dialog.
        /// </summary>
        public bool Cancel
        {
            get { return cancel; }
        }

        public string DialogTitle
        {
            get { return dialogTitle; }
            set { dialogTitle = value; }
        }

        public string DialogFilter
        {
            get { return dialogFilter; }
            set { dialogFilter = value; }
        }

        public int DialogFilterIndex
        {
            get { return dialogFilterIndex; }
            set { dialogFilterIndex = value; }
        }

        public string InitialDirectory
        {
            get { return initialDirectory; }
            set { initialDirectory = value; }
        }

        public IWin32Window Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public string InitialFileName
        {
            get { return initialFileName; }
            set { initialFileName = value; }
        }

        public WinRequestFileLocation()
        {
        }

        public WinRequestFileLocation(IWin32Window owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Builds the dialog that matches ActionType, shows it modally over Owner and returns the
        /// chosen file, or null. Any DialogResult other than OK counts as cancelled. For any other
        /// ActionType no dialog opens, null is returned and Cancel stays false.
        /// </summary>
        public FileLocation GetFileLocation()
        {
            FileLocation result = null;
            cancel = false;

            switch (actionType)
            {
                case GateActionType.Load:
                    using(OpenFileDialog dialog = new OpenFileDialog())
                    {
                        dialog.Title = dialogTitle;
                        dialog.Filter = dialogFilter;
                        dialog.FilterIndex = dialogFilterIndex;
                        dialog.InitialDirectory = initialDirectory;

                        // A null or empty name leaves the dialog's own default file name in place.
                        if (!string.IsNullOrEmpty(initialFileName))
                        {
                            dialog.FileName = initialFileName;
                        }

                        if (dialog.ShowDialog(owner) == DialogResult.OK)
                        {
                            result = new FileLocation(dialog.FileName);
                        }
                        else
                        {
                            cancel = true;
                        }
                    }
                    break;

                case GateActionType.Save:
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        // The caller passes the title already formatted.
                        dialog.Title = dialogTitle;
                        dialog.Filter = dialogFilter;
                        dialog.FilterIndex = dialogFilterIndex;
                        dialog.InitialDirectory = initialDirectory;
                        // Lets the dialog append an extension when the user types a name without
                        // one.
                        dialog.AddExtension = true;

                        if (!string.IsNullOrEmpty(initialFileName))
                        {
                            dialog.FileName = initialFileName;
                        }

                        if (dialog.ShowDialog(owner) == DialogResult.OK)
                        {
                            result = new FileLocation(dialog.FileName);
                        }
                        else
                        {
                            cancel = true;
                        }
                    }
                    break;
            }

            return result;
        }
    }
}
