/*
 * Declares a single yes-or-no test of whether a piece of text matches.
 */
namespace SelvoTro.Calmedor.Zaz.Search
{
	public interface ITextMatcher
	{
		bool IsMatch(string text);
	}
}
