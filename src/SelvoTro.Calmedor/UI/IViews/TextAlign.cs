namespace SelvoTro.Calmedor.UI.IViews
{
    /// <summary>
    /// Horizontal alignments for ISearchView.SetColumnHorizontalAlignment; only the sign counts.
    /// </summary>
    internal static class TextAlign
    {
        public const int Left = -1;
        public const int Center = 0;
        public const int Right = 1;
    }
}
