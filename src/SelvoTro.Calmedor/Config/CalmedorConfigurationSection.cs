/*
 * Maps the calmedor section of the configuration file onto typed properties. Each getter and
 * setter uses the framework's property bag under the same name given in its ConfigurationProperty
 * attribute, so the two strings must stay identical. An attribute missing from the file reads as
 * its DefaultValue, and a missing child element reads as an element holding its own defaults. The
 * elements nest as catalogs (with initial and recent lists), gates, ui/mainWindow/fileLists and
 * update.
 */
using System.Configuration;
using System.Drawing;
using SelvoTro.Calmedor.Config.ConfigFile;

namespace SelvoTro.Calmedor.Config
{
    /// <summary>
    /// The program's settings, kept in the "calmedor" section of its configuration file.
    /// </summary>
    public class CalmedorConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// The name CalmedorConfiguration uses both to look the section up and to add it when the
        /// file has none.
        /// </summary>
        public const string SectionName = "calmedor";

        /// <summary>
        /// Child elements have only getters. Callers change their properties in place, and the
        /// change is written when the configuration is saved.
        /// </summary>
        [ConfigurationProperty("catalogs")]
        public CatalogsElement Catalogs
        {
            get { return (CatalogsElement)this["catalogs"]; }
        }

        [ConfigurationProperty("gates")]
        public GatesElement Gates
        {
            get { return (GatesElement)this["gates"]; }
        }

        [ConfigurationProperty("ui")]
        public UiElement UI
        {
            get { return (UiElement)this["ui"]; }
        }

        [ConfigurationProperty("update")]
        public UpdateElement Update
        {
            get { return (UpdateElement)this["update"]; }
        }
    }

    public class CatalogsElement : ConfigurationElement
    {
        /// <summary>
        /// Stored as plain text; a missing attribute reads as "Catalogs".
        /// </summary>
        [ConfigurationProperty("defaultDirectory", DefaultValue = "Catalogs")]
        public string DefaultDirectory
        {
            get { return (string)this["defaultDirectory"]; }
            set { this["defaultDirectory"] = value; }
        }

        [ConfigurationProperty("initiallyExpanded", DefaultValue = true)]
        public bool InitiallyExpanded
        {
            get { return (bool)this["initiallyExpanded"]; }
            set { this["initiallyExpanded"] = value; }
        }

        [ConfigurationProperty("initialCatalogs")]
        public InitialCatalogsElement InitialCatalogs
        {
            get { return (InitialCatalogsElement)this["initialCatalogs"]; }
        }

        [ConfigurationProperty("recentCatalogs")]
        public RecentCatalogsElement RecentCatalogs
        {
            get { return (RecentCatalogsElement)this["recentCatalogs"]; }
        }
    }

    public class InitialCatalogsElement : ConfigurationElement
    {
        /// <summary>
        /// Defaults to FromLastSession. The Catalogs collection below holds the entries
        /// ConfigurationManager returns as the initial catalogs.
        /// </summary>
        [ConfigurationProperty("type", DefaultValue = InitialCatalogType.FromLastSession)]
        public InitialCatalogType Type
        {
            get { return (InitialCatalogType)this["type"]; }
            set { this["type"] = value; }
        }

        [ConfigurationProperty("catalogs")]
        public CatalogConfigurationCollection Catalogs
        {
            get { return (CatalogConfigurationCollection)this["catalogs"]; }
        }
    }

    public class RecentCatalogsElement : ConfigurationElement
    {
        /// <summary>
        /// ConfigurationManager trims the recent list to this count after every addition. With the
        /// default of 10, an eleventh entry drops the oldest, and zero or a negative value leaves
        /// the list empty.
        /// </summary>
        [ConfigurationProperty("maxCount", DefaultValue = 10)]
        public int MaxCount
        {
            get { return (int)this["maxCount"]; }
            set { this["maxCount"] = value; }
        }

        [ConfigurationProperty("catalogs")]
        public CatalogConfigurationCollection Catalogs
        {
            get { return (CatalogConfigurationCollection)this["catalogs"]; }
        }
    }

    public class GatesElement : ConfigurationElement
    {
        /// <summary>
        /// Kept as a gate name in plain text; nothing here checks it against the gates that exist.
        /// </summary>
        [ConfigurationProperty("defaultGate", DefaultValue = "Xml Gate")]
        public string DefaultGate
        {
            get { return (string)this["defaultGate"]; }
            set { this["defaultGate"] = value; }
        }
    }

    public class UiElement : ConfigurationElement
    {
        [ConfigurationProperty("mainWindow")]
        public MainWindowElement MainWindow
        {
            get { return (MainWindowElement)this["mainWindow"]; }
        }
    }

    public class MainWindowElement : ConfigurationElement
    {
        [ConfigurationProperty("fileLists")]
        public FileListsElement FileLists
        {
            get { return (FileListsElement)this["fileLists"]; }
        }
    }

    public class FileListsElement : ConfigurationElement
    {
        /// <summary>
        /// Both list options default so alternate rows are shaded and grid lines are hidden when
        /// the file does not set them.
        /// </summary>
        [ConfigurationProperty("useAlternateRows", DefaultValue = true)]
        public bool UseAlternateRows
        {
            get { return (bool)this["useAlternateRows"]; }
            set { this["useAlternateRows"] = value; }
        }

        [ConfigurationProperty("displayGridLines", DefaultValue = false)]
        public bool DisplayGridLines
        {
            get { return (bool)this["displayGridLines"]; }
            set { this["displayGridLines"] = value; }
        }

        /// <summary>
        /// The string default is turned into a Color by the converter for the property's type. With
        /// no setter, this color can only be changed in the file.
        /// </summary>
        [ConfigurationProperty("alternateRowBackColor", DefaultValue = "WhiteSmoke")]
        public Color AlternateRowBackColor
        {
            get { return (Color)this["alternateRowBackColor"]; }
        }
    }

    public class UpdateElement : ConfigurationElement
    {
        /// <summary>
        /// Defaults to false when the file has no checkAtStartup attribute.
        /// </summary>
        [ConfigurationProperty("checkAtStartup", DefaultValue = false)]
        public bool CheckAtStartup
        {
            get { return (bool)this["checkAtStartup"]; }
            set { this["checkAtStartup"] = value; }
        }

        /// <summary>
        /// Address of the version document; the default is the local stand-in, stubs/update-server.
        /// </summary>
        [ConfigurationProperty("url", DefaultValue = "http://127.0.0.1:8470/versions.xml")]
        public string Url
        {
            // Returned as the stored text; nothing here checks that it is a valid address.
            get { return (string)this["url"]; }
            set { this["url"] = value; }
        }
    }
}
