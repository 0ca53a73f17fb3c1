/*
 * Loads and saves AzzCatalog files with the azz extension, passing each opened file stream to
 * AzzDeserializer or AzzSerializer.
 */
using System.IO;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Serialization;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    public class XmlGate : FileGate
    {
        public override string Name
        {
            get { return "Xml Gate"; }
        }

        public override string DefaultFileExtension
        {
            get { return "azz"; }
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
            // The using block closes the file once deserialization returns or throws.
            using (FileStream fileStream = File.OpenRead(fileLocation.FileName))
                return AzzDeserializer.Deserialize(fileStream);
        }

        protected override void OnFileSave(AzzCatalog catalog, FileLocation fileLocation)
        {
            // File.Create overwrites an existing file, so no bytes from an older, longer catalog
            // remain.
            using (FileStream fileStream = File.Create(fileLocation.FileName))
                AzzSerializer.Serialize(fileStream, catalog);
        }
    }
}
