/*
 * Checks that saving the Calmedor configuration writes the whole section back, not only the
 * changed value. The test runs the save inside a separate AppDomain whose configuration file is a
 * temporary copy of the application's config. It then reads that copy as XML to check the gate
 * setting and every expected child element.
 */
using System;
using System.IO;
using System.Xml.Linq;
using SelvoTro.Calmedor.Config;
using Xunit;

namespace SelvoTro.Calmedor.Tests.App
{
    public class ConfigurationTests
    {
        [Fact]
        public void EverySaveKeepsTheWholeSection()
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            // Only the copy is written, so the application's own config file stays untouched.
            string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.Copy(Path.Combine(directory, "SelvoTro.Calmedor.exe.config"), copy);
            var setup = new AppDomainSetup { ApplicationBase = directory, ConfigurationFile = copy };
            // A new domain is needed because the configuration file can only be set when the
            // domain is created.
            AppDomain domain = AppDomain.CreateDomain("configuration", null, setup);
            try
            {
                domain.DoCallBack(SetGateAndSaveTwice);
            }
            finally
            {
                // The domain is unloaded before the copy is read or deleted, even when the
                // callback throws.
                AppDomain.Unload(domain);
            }

            XElement section = XDocument.Load(copy).Root.Element(CalmedorConfigurationSection.SectionName);
            File.Delete(copy);
            Assert.Equal("Gzip Gate", (string)section.Element("gates").Attribute("defaultGate"));
            Assert.NotNull(section.Element("catalogs").Element("initialCatalogs"));
            Assert.NotNull(section.Element("catalogs").Element("recentCatalogs"));
            Assert.NotNull(section.Element("ui"));
            Assert.NotNull(section.Element("update"));
        }

        private static void SetGateAndSaveTwice()
        {
            var configuration = new CalmedorConfiguration();
            configuration.Initialize();
            configuration.CalmedorConfig.Gates.DefaultGate = "Gzip Gate";
            configuration.Save();
            // Saving twice checks that the second save still keeps the sections that the first
            // save wrote.
            configuration.Save();
        }
    }
}
