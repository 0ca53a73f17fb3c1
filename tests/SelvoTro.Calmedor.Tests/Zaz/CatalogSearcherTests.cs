/*
 * Searches the factory catalog with CatalogSearcher and checks the names reported through progress
 * events. Search installs InlineContext only while SearchAsync starts, then blocks in
 * WaitToComplete, and keeps the completion arguments in a field that the tests read afterwards.
 * The remaining tests call the searcher or the wildcard matcher directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SelvoTro.Calmedor.Zaz.Search;
using Xunit;

namespace SelvoTro.Calmedor.Tests.Zaz
{
    public class CatalogSearcherTests
    {
        /// <summary>
        /// Runs each posted event at once on the posting thread, so the events arrive in order and
        /// have all run when WaitToComplete returns.
        /// </summary>
        private class InlineContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                d(state);
            }
        }

        /// <summary>
        /// Overwritten by each Search call and read by the test after that call returns.
        /// </summary>
        private SearchCompletedEventArgs completed;

        /// <summary>
        /// Searches the factory catalog with every catalog, disk and description flag off unless
        /// setUp turns it on; returns the names of the matches in the order they were reported.
        /// </summary>
        private List<string> Search(string pattern, Action<CatalogSearcher> setUp = null)
        {
            var found = new List<string>();
            var searcher = new CatalogSearcher
            {
                Catalogs = new[] { CatalogFactory.Create() }, Pattern = pattern, SearchCatalogName = false,
                SearchCatalogDescription = false, SearchDiskName = false, SearchDiskDescription = false, SearchDescriptions = false
            };
            searcher.ProgressChanged += (sender, e) =>
            {
                // Some progress reports carry no matches, and their MatchedItems is null.
                if (e.MatchedItems != null)
                    found.AddRange(e.MatchedItems.Select(item => item.Name));
            };
            searcher.SearchCompleted += (sender, e) => completed = e;
            if (setUp != null)
                setUp(searcher);

            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new InlineContext());
            searcher.SearchAsync();
            // Restored right after the start, so only the searcher captures the inline context.
            SynchronizationContext.SetSynchronizationContext(previous);
            searcher.WaitToComplete();
            return found;
        }

        [Theory]
        [InlineData(true, "readme.md docs deep")]
        [InlineData(false, "")]
        public void PlainTextFindsDirectoryAndFileNamesContainingIt(bool ignoreCase, string expected)
        {
            // With case ignored, "D" matches readme.md, docs and deep, with root files listed
            // before subdirectories. Case-sensitive, no name in the catalog contains a capital D.
            List<string> found = Search("D", searcher => searcher.IgnoreCase = ignoreCase);

            Assert.Equal(expected, string.Join(" ", found));
            Assert.False(completed.Cancelled);
            Assert.Null(completed.Error);
        }

        [Theory]
        [InlineData(SearchPatternType.Wildcards, "?.*", "a.txt b.bin")]
        [InlineData(SearchPatternType.RegEx, "^D|mp3$", "docs deep song.mp3")]
        public void WildcardsAndRegularExpressionsFindTheirMatches(SearchPatternType patternType, string pattern, string expected)
        {
            Assert.Equal(expected, string.Join(" ", Search(pattern, searcher => searcher.PatternType = patternType)));
        }

        [Theory]
        [InlineData("readme.md", "*\\.md", true)]
        [InlineData("why?.txt", "*\\?.txt", true)]
        [InlineData("whyx.txt", "*\\?.txt", false)]
        public void WildcardEscapesAfterAStarAreLiteral(string text, string pattern, bool expected)
        {
            // In C# source, "*\\.md" is *\.md; a backslash after a star escapes the next
            // character, so "\?" matches only a literal question mark.
            Assert.Equal(expected, SelvoTro.Calmedor.Zaz.Utils.Wildcard.Match(text, pattern, false));
        }

        [Theory]
        [InlineData("SearchCatalogName", "home", "Home")]
        [InlineData("SearchCatalogDescription", "my disks", "Home")]
        [InlineData("SearchDiskName", "music", "Music")]
        [InlineData("SearchDiskDescription", "holiday", "Photos")]
        [InlineData("SearchDescriptions", "letter", "a.txt")]
        public void NamesAndDescriptionsAreSearchedOnlyWhenTheirFlagIsOn(string flag, string pattern, string expected)
        {
            Assert.DoesNotContain(expected, Search(pattern));
            // The flag is set by its property name through reflection; the same pattern misses the
            // expected item with every flag off and finds it with this one flag on.
            Assert.Contains(expected, Search(pattern, searcher => typeof(CatalogSearcher).GetProperty(flag).SetValue(searcher, true)));
        }

        [Fact]
        public void CancelledSearchCompletesAsCancelled()
        {
            // Cancelling from SearchStarted, which runs inline, stops the search before any match
            // is reported.
            List<string> found = Search("o", searcher => searcher.SearchStarted += (sender, e) => searcher.CancelSearch());

            Assert.True(completed.Cancelled);
            Assert.Empty(found);
        }

        [Fact]
        public void SettingAPropertyDuringASearchThrows()
        {
            Exception thrown = null;
            // The exception is thrown inside the event handler, so Record.Exception captures it
            // there; its message names the property.
            Search("o", searcher => searcher.SearchStarted += (sender, e) => thrown = Record.Exception(() => searcher.IgnoreCase = false));

            Assert.IsType<PropertySetWhileRunningException>(thrown);
            Assert.Contains("IgnoreCase", thrown.Message);
        }

        [Fact]
        public void EmptyPatternIsRefused()
        {
            var searcher = new CatalogSearcher { Catalogs = new[] { CatalogFactory.Create() }, Pattern = "" };

            // SearchAsync checks the pattern before starting and throws at once on an empty one.
            Assert.Equal("Pattern cannot be empty.", Assert.Throws<SearcherException>(() => searcher.SearchAsync()).Message);
        }
    }
}
