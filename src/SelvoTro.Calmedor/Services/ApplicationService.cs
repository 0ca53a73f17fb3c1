using System;
using System.IO;
using System.Reflection;

namespace SelvoTro.Calmedor.Services
{
    /// <summary>
    /// Tells the program's name, version and folder, read from its assembly.
    /// </summary>
    internal class ApplicationService : IApplicationService
    {
        private readonly Assembly assembly = typeof(ApplicationService).Assembly;

        public Version GetCurrentVersion()
        {
            return assembly.GetName().Version;
        }

        public string GetApplicationName()
        {
            return ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
        }

        /// <summary>
        /// The folder of the program, not the path of its file.
        /// </summary>
        public string GetApplicationLocation()
        {
            return Path.GetDirectoryName(assembly.Location);
        }
    }
}
