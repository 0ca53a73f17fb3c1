/*
 * Asks the user, through a WinRequestFileLocation window, where to load a catalog from or save it
 * to, for file-based gates only. Both request methods reject any other gate and build a window
 * preset with a title, a filter and a starting directory. They then read the chosen location and
 * the cancel flag from it. On a confirmed choice they store the chosen file's folder in the
 * directories service as the last save-or-load directory.
 */
using System;
using System.IO;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;
using SelvoTro.Calmedor.Zaz.Gates.FileGates;

namespace SelvoTro.Calmedor.Services
{
    internal class FileLocationProvider : IFileLocationProvider
    {
        private readonly ICalmedorDirectoriesService calmedorDirectoriesService;

        public FileLocationProvider(ICalmedorDirectoriesService calmedorDirectoriesService)
        {
            if (calmedorDirectoriesService == null)
            {
                throw new ArgumentNullException("calmedorDirectoriesService");
            }

            this.calmedorDirectoriesService = calmedorDirectoriesService;
        }

        /// <summary>
        /// The location is returned even when cancel is true, so callers must check cancel before
        /// using it.
        /// </summary>
        public IStoreLocation RequestFileLocationForLoad(IGate gate, IStoreLocation defaultLocation, out bool cancel)
        {
            if (!(gate is FileGate))
            {
                throw new ArgumentException(Properties.ServicesResources.FileLocationProvider_Error_GateIsNotFileGate, "gate");
            }

            var fileGate = (FileGate) gate;

            WinRequestFileLocation window = CreateWindowForLoad(fileGate);

            FileLocation fileLocation = window.GetFileLocation();
            cancel = window.Cancel;

            // Only a confirmed choice updates the stored folder; for C:\Cat\a.xml it becomes
            // C:\Cat.
            if (!cancel)
            {
                calmedorDirectoriesService.DirectoryForSaveOrLoad = Path.GetDirectoryName(fileLocation.FileName);
            }

            return fileLocation;
        }

        private WinRequestFileLocation CreateWindowForLoad(FileGate fileGate)
        {
            var winRequestFileLocation = new WinRequestFileLocation
                {
                    ActionType = GateActionType.Load,
                    DialogTitle = string.Format(Properties.Resources.FileLocationProvider_OpenCatalog_TitleBarText,
                        fileGate.Name),
                    DialogFilter = "All Files (*.*)|*.*",
                    DialogFilterIndex = 1,
                    InitialDirectory = calmedorDirectoriesService.GetCatalogsDirectoryPath(true)
                };

            // Without a default extension the window offers just the All Files filter. With one,
            // say xml, the filter becomes All Files (*.*)|*.*|xml Files (*.xml)|*.xml, and index 2
            // points at the xml pair.
            if (!string.IsNullOrEmpty(fileGate.DefaultFileExtension))
            {
                winRequestFileLocation.DialogFilter += string.Format("|{0} Files (*.{0})|*.{0}", fileGate.DefaultFileExtension);
                winRequestFileLocation.DialogFilterIndex = 2;
            }

            return winRequestFileLocation;
        }

        public IStoreLocation RequestFileLocationForSave(IGate gate, IStoreLocation defaultLocation, CatalogBox catalog, out bool cancel)
        {
            if (!(gate is FileGate))
            {
                throw new ArgumentException(Properties.ServicesResources.FileLocationProvider_Error_GateIsNotFileGate, "gate");
            }

            var fileGate = (FileGate) gate;

            // Unlike load, the save window also uses defaultLocation and the catalog, for its
            // title and a proposed file name.
            WinRequestFileLocation window = CreateWindowForSave(defaultLocation, catalog, fileGate);

            FileLocation fileLocation = window.GetFileLocation();
            cancel = window.Cancel;

            if (!cancel)
            {
                calmedorDirectoriesService.DirectoryForSaveOrLoad = Path.GetDirectoryName(fileLocation.FileName);
            }

            return fileLocation;
        }

        private WinRequestFileLocation CreateWindowForSave(IStoreLocation defaultLocation, CatalogBox catalog, FileGate fileGate)
        {
            var window = new WinRequestFileLocation
                {
                    ActionType = GateActionType.Save,
                    DialogTitle = string.Format(Properties.Resources.FileLocationProvider_SaveCatalog_TitleBarText,
                                                catalog.Catalog.Name, fileGate.Name),
                    DialogFilter = "All Files (*.*)|*.*",
                    DialogFilterIndex = 1,
                    InitialDirectory = calmedorDirectoriesService.GetCatalogsDirectoryPath(true)
                };

            if (!string.IsNullOrEmpty(fileGate.DefaultFileExtension))
            {
                window.DialogFilter += string.Format("|{0} Files (*.{0})|*.{0}", fileGate.DefaultFileExtension);
                window.DialogFilterIndex = 2;
            }

            // A file name is proposed only when the default location is a FileLocation and the
            // chosen gate has exactly the same runtime type as the gate the catalog is bound to,
            // so a name coming from a different kind of gate is not offered.
            if ((defaultLocation is FileLocation) && fileGate.GetType() == catalog.Gate.GetType())
            {
                var defaultFileLocation = (FileLocation) defaultLocation;
                window.InitialFileName = defaultFileLocation.FileName;
            }

            return window;
        }
    }
}
