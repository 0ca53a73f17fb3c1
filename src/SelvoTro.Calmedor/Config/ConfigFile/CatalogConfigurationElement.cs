using System.Configuration;

namespace SelvoTro.Calmedor.Config.ConfigFile
{
    /// <summary>
    /// A catalog in the configuration file: the text of its location and the name of its gate.
    /// </summary>
    public class CatalogConfigurationElement : ConfigurationElement
    {
        [ConfigurationProperty("location", IsRequired = true)]
        public string Location
        {
            get { return (string)this["location"]; }
            set { this["location"] = value; }
        }

        [ConfigurationProperty("gate", IsRequired = true)]
        public string Gate
        {
            get { return (string)this["gate"]; }
            set { this["gate"] = value; }
        }
    }
}
