/*
 * Declares a single method that displays a window.
 */
namespace SelvoTro.Calmedor.UI.Bubbles
{
    public interface IBubble
    {
        void DisplayWindow();
    }
}
