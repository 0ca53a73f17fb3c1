/*
 * A file gate that saves a catalog as a plain-text report and cannot load one. OnFileSave creates
 * or truncates the target file and writes through a TextSerializer with default options. The
 * nested using blocks dispose the writer first, flushing its buffer, before the file stream is
 * closed. Loading always throws a GateException, consistent with CanLoad returning false.
 */
using System.IO;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates.FileGates.Properties;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    /// <summary>
    /// Gate used to backup in text format. 
    /// Extension: .txt
    /// </summary>
    public class TextGate : FileGate
    {
        public override string Name
        {
            get { return "Text Gate"; }
        }

        public override string DefaultFileExtension
        {
            get { return "txt"; }
        }

        public override bool CanLoad
        {
            get { return false; }
        }

        public override bool CanSave
        {
            get { return true; }
        }

        protected override AzzCatalog OnFileLoad(FileLocation fileLocation)
        {
            throw new GateException(Resources.InternalError_OpenCatalogNotSupported);
        }

        protected override void OnFileSave(AzzCatalog catalog, FileLocation fileLocation)
        {
            using (var targetFileStream = File.Create(fileLocation.FileName))
            {
                using (var targetFileStreamWriter = new StreamWriter(targetFileStream))
                {
                    var serializer = new TextSerializer(targetFileStreamWriter);
                    serializer.Serialize(catalog);
                }
            }
        }
    }
}
