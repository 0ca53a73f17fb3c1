namespace SelvoTro.Calmedor.CommandArguments
{
    /// <summary>
    /// What the command line asked for: the catalog files to open at start.
    /// </summary>
    public class Arguments
    {
        private string[] catalogFiles = new string[0];

        public string[] CatalogFiles
        {
            get { return catalogFiles; }
            set { catalogFiles = value ?? new string[0]; }
        }
    }
}
