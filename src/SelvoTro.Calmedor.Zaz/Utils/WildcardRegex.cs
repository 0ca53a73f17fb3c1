using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace SelvoTro.Calmedor.Zaz.Utils
{
    /// <summary>
    /// Provides regular expression functionality that transforms standard wildcard text
    /// into a regular expression pattern.
    /// </summary>
    [Serializable]
    public class WildcardRegex : Regex
    {
        /// <summary>
        /// Initializes a new instance of the WildcardRegex class for the specified wildcard pattern.
        /// </summary>
        /// <param name="pattern">The wildcard pattern to match.</param>
        public WildcardRegex(string pattern)
            : base(WildcardToRegex(pattern))
        {
        }

        /// <summary>
        /// Initializes a new instance of the WildcardRegex class for the specified wildcard pattern, with options that
        /// modify the pattern.
        /// </summary>
        /// <param name="pattern">The wildcard pattern to match.</param>
        /// <param name="options">A bitwise combination of the enumeration values that modify the regular expression.</param>
        public WildcardRegex(string pattern, RegexOptions options)
            : base(WildcardToRegex(pattern), options)
        {
        }

        /// <summary>
        /// Initializes a serialized instance of the WildcardRegex class.
        /// </summary>
        protected WildcardRegex(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Converts the specified wildcard pattern to an equivalent regular expression pattern.
        /// </summary>
        public static string WildcardToRegex(string pattern)
        {
            // Builds an anchored pattern, so the whole input must match; for example "a*.t?t"
            // becomes "^a.*\.t.t$".
            if (pattern == null)
                throw new ArgumentNullException("pattern");

            // The extra 8 characters cover the anchors plus some growth from escapes and ".*".
            var stringBuilder = new StringBuilder(pattern.Length + 8);
            stringBuilder.Append("^");

            for (int i = 0; i < pattern.Length; i++)
            {
                char currentChar = pattern[i];

                switch (currentChar)
                {
                    case '*':
                        stringBuilder.Append(".*");
                        break;

                    case '?':
                        stringBuilder.Append(".");
                        break;

                    // A backslash makes the next character literal, so "\*" matches only an
                    // asterisk; a trailing lone backslash is dropped.
                    case '\\':
                        if (i < pattern.Length - 1)
                            stringBuilder.Append(Regex.Escape(pattern[++i].ToString(CultureInfo.InvariantCulture)));
                        break;

                    default:
                        // Every other character is escaped so regex metacharacters such as '.' or
                        // '(' match literally.
                        stringBuilder.Append(Regex.Escape(pattern[i].ToString(CultureInfo.InvariantCulture)));
                        break;
                }
            }

            stringBuilder.Append("$");

            return stringBuilder.ToString();
        }
    }
}
