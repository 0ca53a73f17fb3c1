namespace SelvoTro.Calmedor.Zaz.Search
{
	/// <summary>
	/// How a search pattern string is interpreted when matching.
	/// </summary>
	public enum SearchPatternType
    {
	    Text,
        Wildcards,
        RegEx
    }
}
