/*
 * Adapts the .NET Regex engine to ITextMatcher by subclassing Regex. The interface's IsMatch
 * forwards to Regex.IsMatch, and the protected constructor lets serialized instances be rebuilt.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace SelvoTro.Calmedor.Zaz.Search
{
    [Serializable]
    public class RegexMatcher : Regex, ITextMatcher
    {
        public RegexMatcher(string pattern)
            : base(pattern)
        {
        }

        public RegexMatcher(string pattern, RegexOptions options)
            : base(pattern, options)
        {
        }

        protected RegexMatcher(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        bool ITextMatcher.IsMatch(string text)
        {
            return IsMatch(text);
        }
    }
}
