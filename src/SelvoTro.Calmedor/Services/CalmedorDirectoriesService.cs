/*
 * Resolves the program's working folders. Each path is combined with the program's folder by
 * IFileDiskHelper, so a rooted setting is used as is. By default the folder is created before the
 * path is returned. The catalogs folder is read from the configuration on every call, so a changed
 * setting takes effect at once.
 */
using System;
using SelvoTro.Calmedor.Config;

namespace SelvoTro.Calmedor.Services
{
    /// <summary>
    /// The program's folders: Gates under the program's folder, and the catalogs folder of the
    /// configuration, relative to the program's folder unless it is rooted.
    /// </summary>
    internal class CalmedorDirectoriesService : ICalmedorDirectoriesService
    {
        private const string GatesDirectoryName = "Gates";

        private readonly IApplicationService applicationService;
        private readonly IFileDiskHelper fileDiskHelper;
        private readonly IConfigurationManager configurationManager;

        public CalmedorDirectoriesService(IApplicationService applicationService, IFileDiskHelper fileDiskHelper, IConfigurationManager configurationManager)
        {
            if (applicationService == null)
                throw new ArgumentNullException("applicationService");
            if (fileDiskHelper == null)
                throw new ArgumentNullException("fileDiskHelper");
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");

            this.applicationService = applicationService;
            this.fileDiskHelper = fileDiskHelper;
            this.configurationManager = configurationManager;
        }

        /// <summary>
        /// A plain stored value with no check; nothing in this class reads it.
        /// </summary>
        public string DirectoryForSaveOrLoad { get; set; }

        public string GetApplicationLocation()
        {
            return applicationService.GetApplicationLocation();
        }

        public string GetGatesDirectoryPath(bool createIfDoesNotExist = true)
        {
            return GetDirectoryPath(GatesDirectoryName, createIfDoesNotExist);
        }

        public string GetCatalogsDirectoryPath(bool createIfDoesNotExist = true)
        {
            // With the program in "C:\Calmedor", a setting of "Catalogs" gives
            // "C:\Calmedor\Catalogs", while "D:\Data" is returned unchanged.
            return GetDirectoryPath(configurationManager.CalmedorConfig.Catalogs.DefaultDirectory, createIfDoesNotExist);
        }

        private string GetDirectoryPath(string directory, bool createIfDoesNotExist)
        {
            string path = fileDiskHelper.CombinePaths(GetApplicationLocation(), directory);

            // A creation failure is swallowed and its result is ignored, so the returned path may
            // not exist.
            if (createIfDoesNotExist)
                fileDiskHelper.EnsureDirectorySilent(path);

            return path;
        }
    }
}
