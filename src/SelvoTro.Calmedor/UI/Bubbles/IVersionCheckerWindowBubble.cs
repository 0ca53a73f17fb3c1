namespace SelvoTro.Calmedor.UI.Bubbles
{
    /// <summary>
    /// The single update-check window, opened from the menu or when a check at start finds a
    /// newer version.
    /// </summary>
    internal interface IVersionCheckerWindowBubble : IBubble
    {
    }
}
