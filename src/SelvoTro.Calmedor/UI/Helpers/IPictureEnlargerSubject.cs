using System.Drawing;

namespace SelvoTro.Calmedor.UI.Helpers
{
    /// <summary>
    /// A picture that a PictureEnlarger can show larger, grown from where it stands on screen.
    /// </summary>
    internal interface IPictureEnlargerSubject
    {
        Image Image { get; }

        Point SubjectLocationOnScreen { get; }

        Size SubjectSize { get; }
    }
}
