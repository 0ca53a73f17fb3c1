namespace SelvoTro.Zaz.Search
{
    /// <see cref="Searcher.State"/>
    public enum SearcherState
    {
        /// <summary>
        /// The searcher is ready for new search operations.
        /// </summary>
        Ready,

        /// <summary>
        /// The searcher is working, and at this moment it cannot accept new search operations.
        /// </summary>
        Working
    }
}
