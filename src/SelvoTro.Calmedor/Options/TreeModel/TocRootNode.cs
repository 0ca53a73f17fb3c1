namespace SelvoTro.Calmedor.Options.TreeModel
{
    /// <summary>
    /// Invisible top of the options contents; it holds no item.
    /// </summary>
    internal class TocRootNode : TocNode
    {
    }
}
