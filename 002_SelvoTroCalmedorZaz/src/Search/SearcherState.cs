namespace SelvoTro.Calmedor.Zaz.Search
{
    /// <summary>
    /// Ready when idle, Working while a search runs.
    /// </summary>
    public enum SearcherState
    {
        Ready,
        Working
    }
}
