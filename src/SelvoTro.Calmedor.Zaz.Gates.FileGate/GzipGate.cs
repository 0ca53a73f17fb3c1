/*
 * Reads and writes catalogs as gzip-compressed files. Loading opens the file read-only,
 * decompresses it through a GZipStream and hands that stream to AzzDeserializer. Saving creates or
 * truncates the file and serializes the catalog into a compressing GZipStream.
 */
using System.IO;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Serialization;
using System.IO.Compression;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    public class GzipGate : FileGate
    {
        public override string Name
        {
            get { return "Gzip Gate"; }
        }

        public override string DefaultFileExtension
        {
            get { return "gzz"; }
        }

        public override bool CanLoad
        {
            get { return true; }
        }

        public override bool CanSave
        {
            get { return true; }
        }

        protected override AzzCatalog OnFileLoad(FileLocation fileLocation)
        {
            // FileShare.Read lets other readers open the file while it is being loaded.
            using (FileStream sourceStream = new FileStream(fileLocation.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (GZipStream compressionStream = new GZipStream(sourceStream, CompressionMode.Decompress))
                {
                    AzzCatalog catalog = AzzDeserializer.Deserialize(compressionStream);

                    compressionStream.Close();

                    return catalog;
                }
            }
        }

        protected override void OnFileSave(AzzCatalog catalog, FileLocation fileLocation)
        {
            // FileMode.Create overwrites any existing file, and FileShare.None blocks other access
            // while writing.
            using (FileStream targetStream = new FileStream(fileLocation.FileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // Disposing this stream at the end of the block flushes the remaining compressed
                // data before the file closes.
                using (GZipStream compressionStream = new GZipStream(targetStream, CompressionMode.Compress))
                {
                    AzzSerializer.Serialize(compressionStream, catalog);
                }
            }
        }
    }
}
