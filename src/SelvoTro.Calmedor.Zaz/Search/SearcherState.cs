namespace SelvoTro.Calmedor.Zaz.Search
{
    /// <summary>
    /// Ready when idle, Searching while a search runs.
    /// </summary>
    public enum SearcherState
    {
        Ready,
        Searching
    }
}
