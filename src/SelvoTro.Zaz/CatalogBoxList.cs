using System;
using System.Collections;
using System.Collections.Generic;

namespace SelvoTro.Zaz
{
    /// <summary>
    /// The class is a strong typed collection of <i>CatalogBox</i> objects.
    /// </summary>
    public class CatalogBoxList : CollectionBase
    {

        /// <summary>
        /// Adds a new <b>CatalogBox</b> in the current list.
        /// </summary>
        /// <param name="catalogBox">The <b>CatalogBox</b> to add.</param>
        /// <returns>Returns the position into which the <b>CatalogBox</b> was inserted.</returns>
        public int Add(CatalogBox catalogBox)
        {
            // Returns the zero-based index at which the box was appended.
            return List.Add(catalogBox);
        }

        /// <summary>
        /// Adds a collection of <b>CatalogBox</b> objects to the current list.
        /// </summary>
        /// <param name="catalogBoxes">A collection of <b>CatalogBox</b> objects to add to the current list. If <b>null</b>, nothing is added.</param>
        public void AddRange(IEnumerable<CatalogBox> catalogBoxes)
        {
            // A null sequence adds nothing. Items are added one at a time, so an exception partway
            // through leaves the earlier items in the list.
            if (catalogBoxes != null)
            {
                foreach (CatalogBox catalogBox in catalogBoxes)
                {
                    List.Add(catalogBox);
                }
            }
        }

        /// <summary>
        /// Removes a <b>CatalogBox</b> from the list.
        /// </summary>
        /// <param name="catalogBox">The <b>CatalogBox</b> to remove.</param>
        public void Remove(CatalogBox catalogBox)
        {
            // CollectionBase throws ArgumentException if the box is not in the list.
            List.Remove(catalogBox);
        }

        /// <summary>
        /// Gets an array containing the names of all the catalogs found in the current list.
        /// </summary>
        /// <returns>Returns an array containing the catalog names.</returns>
        public string[] GetCatalogNames()
        {
            string[] result = new string[List.Count];

            for (int i = 0; i < List.Count; i++)
            {
                // Names come back in list order, so a repeated name appears once for each box that
                // has it.
                result[i] = ((CatalogBox)List[i]).Catalog.Name;
            }

            return result;
        }

        /// <summary>
        /// Returns a CatalogBox that has the specified name. If the requested CatalogBox was not found,
        /// <b>null</b> value is returned.
        /// </summary>
        public CatalogBox this[string catalogName]
        {
            get
            {
                if (catalogName == null)
                {
                    throw new ArgumentNullException(@"catalogName");
                }

                // Names are compared with ==, an ordinal and case-sensitive match, and the first
                // matching box wins.
                for (int i = 0; i < List.Count; i++)
                {
                    if (((CatalogBox)List[i]).Catalog.Name == catalogName)
                    {
                        return (CatalogBox)List[i];
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns a CatalogBox that contains the specified catalog. If the requested CatalogBox was not found,
        /// <b>null</b> value is returned.
        /// </summary>
        public CatalogBox this[AzzCatalog catalog]
        {
            get 
            {
                if (catalog == null)
                {
                    throw new ArgumentNullException(@"catalog");
                }

                for (int i = 0; i < List.Count; i++)
                {
                    // Returns the first box whose Catalog compares equal to the argument with ==.
                    if (((CatalogBox)List[i]).Catalog == catalog)
                    {
                        return (CatalogBox)List[i];
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Copies the elements of the <b>CatalogBoxList</b> to an array of <b>CatalogBox</b> objects.
        /// </summary>
        /// <returns>An array containing the elements of the <b>CatalogBoxList</b>.</returns>
        public CatalogBox[] ToArray()
        {
            // The array is a snapshot; later Add or Remove calls do not change it.
            CatalogBox[] result = new CatalogBox[List.Count];

            for (int i = 0; i < List.Count; i++)
            {
                result[i] = (CatalogBox)List[i];
            }

            return result;
        }
    }
}
