using System;

namespace SelvoTro.Calmedor.Versioning
{
    /// <summary>
    /// What a version check found: the running version, the latest release, or the error that
    /// stopped the check.
    /// </summary>
    public class VersionCheckingResult
    {
        private readonly Version currentVersion;
        private readonly VersionInformation latestVersion;
        private readonly Exception error;

        public VersionCheckingResult(Version currentVersion, VersionInformation latestVersion, Exception error)
        {
            if (currentVersion == null)
                throw new ArgumentNullException("currentVersion");

            this.currentVersion = currentVersion;
            this.latestVersion = latestVersion;
            this.error = error;
        }

        public Version CurrentVersion
        {
            get { return currentVersion; }
        }

        /// <summary>
        /// Null when the check failed.
        /// </summary>
        public VersionInformation LatestVersion
        {
            get { return latestVersion; }
        }

        public bool IsNewVersionAvailable
        {
            get { return latestVersion != null && latestVersion.Version > currentVersion; }
        }

        /// <summary>
        /// Null when the check succeeded.
        /// </summary>
        public Exception Error
        {
            get { return error; }
        }
    }
}
