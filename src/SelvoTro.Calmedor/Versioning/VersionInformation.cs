using System;

namespace SelvoTro.Calmedor.Versioning
{
    /// <summary>
    /// A released version of the program and where it can be downloaded, as the version document
    /// gives them.
    /// </summary>
    public class VersionInformation
    {
        private readonly Version version;
        private readonly Uri downloadUri;

        public VersionInformation(Version version, Uri downloadUri)
        {
            if (version == null)
                throw new ArgumentNullException("version");
            if (downloadUri == null)
                throw new ArgumentNullException("downloadUri");

            this.version = version;
            this.downloadUri = downloadUri;
        }

        public Version Version
        {
            get { return version; }
        }

        public Uri DownloadUri
        {
            get { return downloadUri; }
        }
    }
}
