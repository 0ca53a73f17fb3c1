using System.ComponentModel;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Zaz.Search
{
    /// <summary>
    /// Contains the percentage of the search progress.
    /// </summary>
    public class SearchProgressChangedEventArgs : ProgressChangedEventArgs
    {
        /// <summary>
        /// Holds the caller's array directly; no copy is made.
        /// </summary>
        private readonly AzzItemBase[] matchedItems;

        /// <summary>
        /// The items that match to the search pattern. This is an array of AzzItemBase objects.
        /// </summary>
        public AzzItemBase[] MatchedItems
        {
            get { return matchedItems; }
        }

        /// <summary>
        /// The user state is always null; the matches travel only through MatchedItems.
        /// </summary>
        public SearchProgressChangedEventArgs(int progressPercentage, AzzItemBase[] matchedItems)
            : base(progressPercentage, null)
        {
            this.matchedItems = matchedItems;
        }
    }
}
