/*
 * Splits an options page path into its item ids, dropping empty pieces, and enumerates them in
 * order from the top level down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.Options.TreeModel
{
    /// <summary>
    /// The item ids of an options page's TocPath, e.g. "/catalogs/recent" gives "catalogs" then
    /// "recent".
    /// </summary>
    internal class TocPath : IEnumerable<string>
    {
        private readonly string[] itemIds;

        public TocPath(string path)
        {
            if (path == null) throw new ArgumentNullException("path");

            // RemoveEmptyEntries makes "/catalogs//recent/" give the same two ids as
            // "/catalogs/recent".
            itemIds = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // An empty path, or one made only of slashes, leaves no id and is rejected.
            if (itemIds.Length == 0)
                throw new ArgumentException(OptionsResources.TocPath_InternalError_TreePathIsEmpty, "path");
        }

        public IEnumerator<string> GetEnumerator()
        {
            return ((IEnumerable<string>)itemIds).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
