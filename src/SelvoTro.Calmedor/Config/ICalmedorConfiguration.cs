using System;

namespace SelvoTro.Calmedor.Config
{
    public interface ICalmedorConfiguration
    {
        CalmedorConfigurationSection CalmedorConfig
        { get; set; }

        event EventHandler ConfigurationSaved;

        /// <summary>
        /// Loads the configuration before CalmedorConfig is used.
        /// </summary>
        void Initialize();
        void Save();
    }
}
