using System.Windows.Forms;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// Never shown; creating it gives the UI thread its Windows Forms synchronization context.
    /// </summary>
    internal class EmptyForm : Form
    {
    }
}
