/*
 * Reads and writes AzzCatalog objects as raw Deflate-compressed files. A DeflateStream wraps the
 * file stream, so the Azz serializer and deserializer only see uncompressed bytes.
 */
using System.IO;
using System.IO.Compression;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Serialization;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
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
            // FileMode.Open throws if the file does not exist; FileShare.Read lets other readers
            // open it meanwhile but blocks writers.
            using (FileStream fileStream = new FileStream(fileLocation.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (DeflateStream deflateStream = new DeflateStream(fileStream, CompressionMode.Decompress))
                {
                    AzzCatalog catalog = AzzDeserializer.Deserialize(deflateStream);
                    // Without leaveOpen, closing the deflate stream also closes fileStream; the
                    // later using disposals then do nothing more.
                    deflateStream.Close();

                    return catalog;
                }
            }
        }

        protected override void OnFileSave(AzzCatalog catalog, FileLocation fileLocation)
        {
            // FileMode.Create truncates an existing file, and FileShare.None keeps other handles
            // out until writing ends.
            using (FileStream fileStream = new FileStream(fileLocation.FileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // Disposing the deflate stream writes its final compressed block before the inner
                // using closes the file, so the nesting order matters.
                using (DeflateStream deflateStream = new DeflateStream(fileStream, CompressionMode.Compress))
                {
                    AzzSerializer.Serialize(deflateStream, catalog);
                }
            }
        }
    }
}
