/*
 * Wraps one System.Configuration object for the application domain's configuration file.
 * Initialize opens the file and exposes the calmedor section, which callers change in place. Save
 * writes the file back and then raises ConfigurationSaved. Save relies on Initialize having run
 * first, since it uses the Configuration opened there.
 */
using System;
using System.Configuration;

namespace SelvoTro.Calmedor.Config
{
    /// <summary>
    /// Opens and saves the program's configuration file (the one of the application domain,
    /// SelvoTro.Calmedor.exe.config for the program).
    /// </summary>
    internal class CalmedorConfiguration : ICalmedorConfiguration
    {
        private Configuration configuration;

        public CalmedorConfigurationSection CalmedorConfig { get; set; }

        public event EventHandler ConfigurationSaved;

        /// <summary>
        /// Loads the section, or adds it with its defaults when the file has none.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // Opening the mapped file gives an editable Configuration that Save can later
                // write back to the same file.
                var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
                configuration = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

                var section = configuration.GetSection(CalmedorConfigurationSection.SectionName) as CalmedorConfigurationSection;
                if (section == null)
                {
                    section = new CalmedorConfigurationSection();
                    // A missing section is registered with its defaults, so the next Save writes
                    // it into the file.
                    configuration.Sections.Add(CalmedorConfigurationSection.SectionName, section);
                }

                CalmedorConfig = section;
            }
            catch (ConfigurationErrorsException ex)
            {
                // Only configuration errors are wrapped in the program's own exception; any other
                // exception passes through unchanged.
                throw new CalmedorConfigurationException(ex);
            }
        }

        public void Save()
        {
            try
            {
                // Full mode writes every property, including those still at their defaults.
                configuration.Save(ConfigurationSaveMode.Full);
            }
            catch (ConfigurationErrorsException ex)
            {
                throw new CalmedorConfigurationException(ex);
            }

            // Raised only when the save succeeded, since a failure has already thrown.
            EventHandler handler = ConfigurationSaved;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
