/*
 * Reports its status text and then initializes the configuration object it was given; an exception
 * from Initialize leaves Run and so stops the application loader.
 */
using System;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.ApplicationLoading.Tasks
{
    /// <summary>
    /// Loads the configuration, which the later tasks read.
    /// </summary>
    internal class ConfigurationTask : LoaderTaskBase
    {
        private readonly ICalmedorConfiguration calmedorConfiguration;

        public ConfigurationTask(ICalmedorConfiguration calmedorConfiguration)
        {
            if (calmedorConfiguration == null)
                throw new ArgumentNullException("calmedorConfiguration");

            this.calmedorConfiguration = calmedorConfiguration;
        }

        public override void Run()
        {
            ReportStatus(Resources.LoaderTask_Configuration_StatusText);
            // Runs synchronously on the loader's thread; the task reports no progress of its own.
            calmedorConfiguration.Initialize();
        }
    }
}
