using System;

namespace SelvoTro.Calmedor.Zaz.Utils
{
    /// <summary>
    /// Provides methods for comparing strings with wildcards.
    /// </summary>
    public static class Wildcard
    {
        /// <summary>
        /// Returns true if pattern matches text, with backslashes escaping
        /// the character that follows them.
        /// </summary>
        public static bool Match(string text, string pattern, bool ignoreCase)
        {
            // Matches without building a regex: '*' matches any run of characters, including none,
            // '?' matches exactly one character, and '\' makes the next character literal.
            if (text == null)
                throw new ArgumentNullException("text");
            if (pattern == null)
                throw new ArgumentNullException("pattern");

            // This check runs before case folding, so an empty pattern is never lowered.
            if (pattern.Length == 0) // Empty pattern can only match empty string
                return text.Length == 0;

            // Handle case-insensitivity
            if (ignoreCase)
            {
                // Case folding uses the current culture's ToLower, so the result can vary with the
                // thread culture.
                text = text.ToLower();
                pattern = pattern.ToLower();
            }

            // Step 2: Set up for the main loop.
            int textIndex = 0;
            int patternIndex = 0;
            int textCount = text.Length;
            int patternCount = pattern.Length;
            bool isCurrentCharEscaped = false;

            // Step 3: Check the characters one by one
            while (textIndex < textCount && patternIndex < patternCount)
            {
                char currentPatternChar = pattern[patternIndex];
                if (isCurrentCharEscaped)
                {
                    isCurrentCharEscaped = false;
                    if (currentPatternChar != text[textIndex])
                        return false;

                    patternIndex++;
                    textIndex++;
                    continue;
                }

                // Step 3a: Check for * wildcard.
                if (currentPatternChar == '*')
                    break; // Go to step 4.

                // Step 3b: Check for \ escape.
                else if (currentPatternChar == '\\')
                {
                    isCurrentCharEscaped = true;
                    patternIndex++;
                    continue;
                }

                // Step 3c: Check for matching characters or ? wildcard.
                else if (currentPatternChar != '?' && currentPatternChar != text[textIndex])
                {
                    return false;
                }

                ++patternIndex;
                ++textIndex;
            }

            // Step 4: Handle * wildcard
            int lastAsteriskIndex = 0;
            int lastMatchedIndex = 0;
            while (textIndex < textCount)
            {
                if (patternIndex < patternCount)
                {
                    char currentPatternChar = pattern[patternIndex];
                    if (currentPatternChar == '*')
                    {
                        ++patternIndex;
                        if (patternIndex == patternCount)
                            return true;

                        lastAsteriskIndex = patternIndex;
                        // The restart point records where the text resumes on a mismatch; each
                        // retry lets the star swallow one more character.
                        lastMatchedIndex = textIndex + 1;
                        continue;
                    }

                    // A '\' makes the next character literal here too, as in the prefix loop.
                    bool isEscaped = currentPatternChar == '\\' && patternIndex + 1 < patternCount;
                    if (isEscaped)
                        currentPatternChar = pattern[++patternIndex];

                    if ((currentPatternChar == '?' && !isEscaped) || currentPatternChar == text[textIndex])
                    {
                        ++patternIndex;
                        ++textIndex;
                        continue;
                    }
                }
                else if (lastAsteriskIndex == 0)
                {
                    break;
                }

                patternIndex = lastAsteriskIndex;
                textIndex = lastMatchedIndex;
                ++lastMatchedIndex;
            }

            // Handle fact that pattern may have trailing stars.
            while (patternIndex < patternCount && pattern[patternIndex] == '*')
                patternIndex++;

            return patternIndex == patternCount && textIndex == textCount;
        }
    }
}
