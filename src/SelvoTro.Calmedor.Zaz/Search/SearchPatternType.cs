/*
 * Lists how a search pattern is read: as plain text, as wildcards or as a regular expression.
 */
namespace SelvoTro.Calmedor.Zaz.Search
{
	public enum SearchPatternType
    {
	    PlainText,
        Wildcards,
        RegEx
    }
}
