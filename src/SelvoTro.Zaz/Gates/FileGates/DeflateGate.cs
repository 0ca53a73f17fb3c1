/*
 * Stores an AzzCatalog on disk as raw Deflate-compressed serialized data, with no gzip or zlib
 * header. Loading decompresses the file and deserializes the catalog from it. Saving serializes
 * the catalog through a compressing wrapper into a new or truncated file.
 */
using System.IO;
using System.IO.Compression;

namespace SelvoTro.Zaz.Gates.FileGates
{
    public class DeflateGate : FileGate
    {
        public override string Name
        {
            get { return "Deflate Gate"; }
        }

        public override string DefaultFileExtension
        {
            get { return "deflate"; }
        }

        protected override AzzCatalog OnFileLoad(FileLocation fileLocation)
        {
            AzzCatalog catalog;
            // Other readers may open the file during the load, but writers are blocked.
            using (FileStream fileStream = new FileStream (fileLocation.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (DeflateStream deflateStream = new DeflateStream (fileStream, CompressionMode.Decompress))
                {
                    catalog = AzzSerializer.Deserialize (deflateStream);
                    deflateStream.Close ();
                }
            }

            return catalog;
        }

        protected override void OnFileSave(AzzCatalog catalog, FileLocation fileLocation)
        {
            // FileMode.Create truncates any existing file, and FileShare.None keeps every other
            // handle out until the save ends.
            using (FileStream fileStream = new FileStream (fileLocation.FileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // Disposing this inner stream first writes the final compressed block before the
                // file closes, so the nesting order matters.
                using (DeflateStream dStream = new DeflateStream (fileStream, CompressionMode.Compress))
                {
                    AzzSerializer.Serialize (dStream, catalog);
                }
            }
        }
    }
}
