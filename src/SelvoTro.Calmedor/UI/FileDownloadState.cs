/*
 * Pairs a source URI with the local file path it is saved to.
 */
using System;

namespace SelvoTro.Calmedor.UI
{
    internal class FileDownloadState
    {
        public Uri SourceUri { get; set; }

        public string DestinationFilePath { get; set; }
    }
}
