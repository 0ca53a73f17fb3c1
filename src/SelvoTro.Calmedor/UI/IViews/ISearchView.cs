/*
 * Search window contract for SearchPresenter. The presenter reads the pattern, its type (plain
 * text, wildcards or regular expression), case matching, and which names and descriptions to
 * search. It shows progress, status text and the results as a DataView, and it can turn the
 * options, the pattern box and the search button on or off and change the button text.
 */
using System.Data;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ISearchView : IWindowView<SearchPresenter>
    {
        string SearchPattern { get; set; }

        string StatusText { set; }

        int ProgressPercent { set; }

        bool ProgressBarVisible { set; }

        bool SearchOptionsEnabled { set; }

        bool PatternTypePlainTextChecked { get; set; }

        bool PatternTypeWildcardsChecked { get; set; }

        bool PatternTypeRegExChecked { get; set; }

        bool MatchCaseChecked { get; set; }

        bool SearchCatalogNamesChecked { get; set; }

        bool SearchDiskNamesChecked { get; set; }

        bool SearchDescriptionsChecked { get; set; }

        bool SearchCatalogDescriptionsChecked { get; set; }

        bool SearchDiskDescriptionsChecked { get; set; }

        DataView SearchResults { set; }

        /// <summary>
        /// The column setters take a column name instead of an index, so a call stays correct
        /// whatever order the columns are displayed in.
        /// </summary>
        void SetColumnHeaderText(string columnName, string text);

        void SetColumnWidth(string columnName, int width);

        void SetColumnPadding(string columnName, int left, int top, int right, int bottom);

        /// <summary>
        /// One of the TextAlign values.
        /// </summary>
        void SetColumnHorizontalAlignment(string columnName, int alignment);

        void SetColumnFixed(string columnName, bool value);

        void SetColumnVisible(string columnName, bool value);

        string SearchButtonText { set; }

        bool SearchButtonEnabled { set; }

        bool SearchPatternEnabled { set; }

        void FocusSearchPattern();
    }
}
