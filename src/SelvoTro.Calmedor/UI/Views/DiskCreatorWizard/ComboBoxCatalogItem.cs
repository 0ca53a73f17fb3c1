/*
 * Wraps a CatalogBox so a list control can show it by its catalog's name: ToString returns
 * DisplayText, and Value gives the wrapped box back.
 */
using System;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    /// <summary>
    /// A catalog in the parent catalog list, shown by its name.
    /// </summary>
    internal class ComboBoxCatalogItem
    {
        private readonly CatalogBox value;

        public ComboBoxCatalogItem(CatalogBox value)
        {
            // A null box is rejected here, so DisplayText never has to check for it.
            if (value == null)
                throw new ArgumentNullException("value");

            this.value = value;
        }

        public CatalogBox Value
        {
            get { return value; }
        }

        public string DisplayText
        {
            get { return value.Catalog.Name; }
        }

        public override string ToString()
        {
            return DisplayText;
        }
    }
}
