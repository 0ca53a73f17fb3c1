using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// A command that opens the window of its bubble; the bubble type keys the binding.
    /// </summary>
    public interface IWindowOpenerCommand<TBubble> : ICommand where TBubble : class, IBubble
    {
    }
}
