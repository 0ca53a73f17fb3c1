using System;

namespace SelvoTro.Calmedor.Zaz.Search
{
    /// <summary>
    /// Matches any text that contains the pattern, compared as the given StringComparison says.
    /// </summary>
    internal class PlainTextMatcher : ITextMatcher
    {
        private readonly string pattern;
        private readonly StringComparison stringComparison;

        public PlainTextMatcher(string pattern, StringComparison stringComparison)
        {
            this.pattern = pattern;
            this.stringComparison = stringComparison;
        }

        public bool IsMatch(string text)
        {
            return text.IndexOf(pattern, stringComparison) != -1;
        }
    }
}
