/*
 * Groups a search's comparison mode, case flag, text matcher, AsyncOperation and directoryDepth
 * value as public, mutable fields.
 */
using System;
using System.ComponentModel;

namespace SelvoTro.Calmedor.Zaz.Search
{
    internal class SearchState
    {
        public StringComparison stringComparison;
        public bool ignoreCase;
        public ITextMatcher matcher;
        public AsyncOperation asyncOperation;
        public int directoryDepth;
    }
}
