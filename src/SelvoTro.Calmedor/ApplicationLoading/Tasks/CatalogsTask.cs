/*
 * Builds the list of catalogs to open at startup: the configured initial catalogs first, then the
 * command-line files. It loads each entry through its gate and hands all loaded catalogs to the
 * opened-catalogs collection in one call. Each entry is tried on its own, so a failure becomes a
 * warning and the next entry still loads. The command-line files must already be set on the shared
 * Arguments object before Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.CommandArguments;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;
using SelvoTro.Calmedor.Zaz.Gates.FileGates;

namespace SelvoTro.Calmedor.ApplicationLoading.Tasks
{
    /// <summary>
    /// Opens the initial catalogs of the configuration and the catalog files named on the command
    /// line; a file is read by the gate of its extension, else by the default gate. A catalog that
    /// cannot be opened is a warning.
    /// </summary>
    internal class CatalogsTask : LoaderTaskBase
    {
        private readonly IConfigurationManager configurationManager;
        private readonly ILoadedGates loadedGates;
        private readonly IOpenedCatalogs openedCatalogs;
        private readonly Arguments arguments;

        public CatalogsTask(IConfigurationManager configurationManager, ILoadedGates loadedGates, IOpenedCatalogs openedCatalogs, Arguments arguments)
        {
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");
            if (loadedGates == null)
                throw new ArgumentNullException("loadedGates");
            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");
            if (arguments == null)
                throw new ArgumentNullException("arguments");

            this.configurationManager = configurationManager;
            this.loadedGates = loadedGates;
            this.openedCatalogs = openedCatalogs;
            this.arguments = arguments;
        }

        public override void Run()
        {
            ReportStatus(Resources.LoaderTask_Catalogs_StatusText);

            var catalogInfos = new List<CatalogStorageInfo>();
            // Initial catalogs are read from the configuration only when their type is not None.
            if (configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type != InitialCatalogType.None)
                catalogInfos.AddRange(configurationManager.GetInitialCatalogs());
            // Relative paths are made full against the current directory, and the gate is chosen
            // from the file's extension.
            catalogInfos.AddRange(arguments.CatalogFiles.Select(file => new CatalogStorageInfo(new FileLocation(Path.GetFullPath(file)), GetGateNameFor(file))));

            var catalogBoxes = new List<CatalogBox>();
            for (int i = 0; i < catalogInfos.Count; i++)
            {
                CatalogStorageInfo catalogInfo = catalogInfos[i];
                try
                {
                    // A missing gate becomes a GateNotLoadedException, which the catch below
                    // records as a warning.
                    IGate gate = loadedGates[catalogInfo.GateName];
                    if (gate == null)
                        throw new GateNotLoadedException(catalogInfo.GateName);

                    // A location already loaded earlier in the list, compared with Equals, is
                    // skipped, so a catalog that is both configured and passed on the command line
                    // opens once.
                    if (!catalogBoxes.Any(box => box.Location.Equals(catalogInfo.Location)))
                        catalogBoxes.Add(gate.LoadCatalog(catalogInfo.Location));
                }
                catch (Exception ex)
                {
                    AddWarning(ex);
                }

                // Reported after each entry, whether it loaded or not; three entries give 33, 66
                // and 100. An empty list skips the loop, so there is no division by zero.
                ReportProgress((i + 1) * 100 / catalogInfos.Count);
            }

            // Catalogs are added together, only after every entry has been tried.
            openedCatalogs.AddCatalogRange(catalogBoxes);
        }

        private string GetGateNameFor(string file)
        {
            string extension = Path.GetExtension(file).TrimStart('.');
            // Only gates that can load are matched, by the extension without its dot and ignoring
            // case, so data.XYZ matches a gate whose default extension is xyz. With no match, the
            // default gate is used.
            IGate gate = loadedGates.OfType<FileGate>().FirstOrDefault(fileGate => fileGate.CanLoad && string.Equals(fileGate.DefaultFileExtension, extension, StringComparison.OrdinalIgnoreCase))
                         ?? loadedGates.DefaultGate;

            return gate == null ? null : gate.Name;
        }
    }
}
