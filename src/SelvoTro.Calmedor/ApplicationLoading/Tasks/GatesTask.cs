/*
 * Scans the gates directory for dll files, creates the gates they export and adds each one to the
 * shared gate collection, reporting progress per file. A file that cannot be loaded, or a gate
 * that cannot be created or added, only becomes a warning. A missing gates directory, however,
 * throws out of Run and stops the load. The default gate named in the configuration is set only
 * when a gate of that name was loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.ApplicationLoading.Tasks
{
    /// <summary>
    /// Creates every public gate class with a parameterless constructor found in the dlls of the
    /// Gates folder and adds the gates one by one, so a bad one is only a warning; then restores
    /// the default gate from the configuration.
    /// </summary>
    internal class GatesTask : LoaderTaskBase
    {
        private readonly ICalmedorDirectoriesService directoriesService;
        private readonly ILoadedGates loadedGates;
        private readonly IConfigurationManager configurationManager;

        public GatesTask(ICalmedorDirectoriesService directoriesService, ILoadedGates loadedGates, IConfigurationManager configurationManager)
        {
            if (directoriesService == null)
                throw new ArgumentNullException("directoriesService");
            if (loadedGates == null)
                throw new ArgumentNullException("loadedGates");
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");

            this.directoriesService = directoriesService;
            this.loadedGates = loadedGates;
            this.configurationManager = configurationManager;
        }

        public override void Run()
        {
            ReportStatus(Resources.LoaderTask_Gates_StatusText);

            // Only top-level dll files are scanned; with none, the loop and its progress reports
            // are skipped.
            string[] files = Directory.GetFiles(directoriesService.GetGatesDirectoryPath(), "*.dll");
            for (int i = 0; i < files.Length; i++)
            {
                LoadGates(files[i]);
                ReportProgress((i + 1) * 100 / files.Length);
            }

            string defaultGateName = configurationManager.CalmedorConfig.Gates.DefaultGate;
            IGate defaultGate = loadedGates[defaultGateName];
            // A configured name with no loaded gate leaves DefaultGate as it was and records a
            // warning.
            if (defaultGate == null)
                AddWarning(new GateNotLoadedException(defaultGateName));
            else
                loadedGates.DefaultGate = defaultGate;
        }

        private void LoadGates(string file)
        {
            Type[] gateTypes;
            try
            {
                // Interfaces count as abstract, so only concrete exported classes with a public
                // parameterless constructor remain.
                gateTypes = Assembly.LoadFrom(file).GetExportedTypes()
                    .Where(type => typeof(IGate).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                    .ToArray();
            }
            catch (Exception ex)
            {
                // A file that fails to load or to list its types is skipped as a whole.
                AddWarning(new GatesManagerException(ex));
                return;
            }

            foreach (Type gateType in gateTypes)
            {
                try
                {
                    loadedGates.Add((IGate)Activator.CreateInstance(gateType));
                }
                catch (Exception ex)
                {
                    // An exception that already is a GatesManagerException is kept as it is and
                    // any other is wrapped, so every warning from this method has that type.
                    AddWarning(ex is GatesManagerException ? ex : new GatesManagerException(ex));
                }
            }
        }
    }
}
