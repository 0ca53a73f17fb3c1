/*
 * Declares two event-handler delegates, each taking a sender and its own event-argument type.
 */
namespace SelvoTro.Zaz.Search
{
    public delegate void MatchFoundHandler(object sender, MatchFoundEventArgs e);

    // -----------------------------

    public delegate void SearchFinishedHandler(object sender, SearchFinishedEventArgs e);
}
