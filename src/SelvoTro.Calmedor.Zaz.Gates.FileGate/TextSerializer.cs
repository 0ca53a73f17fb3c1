/*
 * The top-level entry for the text export. Serialize writes the catalog summary, then one section
 * per disk in GetDisks order, then a statistics footer. Every call rebuilds the statistics and
 * both helper serializers, so counts from an earlier call on the same instance are not carried
 * over. The footer reports what was actually written, so with a positive or negative MaxDepth it
 * can show fewer directories and files than the catalog's totals.
 */
using System;
using System.IO;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates.FileGates.Properties;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    internal class TextSerializer
    {
        private readonly StreamWriter writer;
        private readonly SerializationOptions serializationOptions;
        
        private SerializationStatistics serializationStatistics;
        private CatalogSerializer catalogSerializer;
        private DiskSerializer diskSerializer;

        /// <summary>
        /// Null options fall back to the defaults: a four-space indent and MaxDepth 0, which writes
        /// the whole tree.
        /// </summary>
        public TextSerializer(StreamWriter writer, SerializationOptions serializationOptions = null)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");

            if (serializationOptions == null)
                serializationOptions = new SerializationOptions();

            this.writer = writer;
            this.serializationOptions = serializationOptions;
        }

        public void Serialize(AzzCatalog catalog)
        {
            if (catalog is null)
                throw new ArgumentNullException("catalog");

            // This must run before SerializeCatalog and WriteStatistics, which rely on the fields
            // it sets.
            PrepareForNewSerialization();

            SerializeCatalog(catalog);
            WriteStatistics();
        }

        private void PrepareForNewSerialization()
        {
            serializationStatistics = new SerializationStatistics();
            
            catalogSerializer = new CatalogSerializer(writer, serializationOptions);
            diskSerializer = new DiskSerializer(writer, serializationOptions, serializationStatistics);
        }

        private void SerializeCatalog(AzzCatalog catalog)
        {
            catalogSerializer.WriteCatalogInfo(catalog);

            foreach (AzzDisk disk in catalog.GetDisks())
            {
                diskSerializer.WriteDisk(disk);
            }
        }

        /// <summary>
        /// Two blank lines separate the footer from the last disk's table.
        /// </summary>
        private void WriteStatistics()
        {
            writer.WriteLine();
            writer.WriteLine();
            writer.WriteLine(SerializationResources.Statistics_Title);
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine(SerializationResources.Statistics_DiskCount, serializationStatistics.DiskCount);
            writer.WriteLine(SerializationResources.Statistics_DirecotriesCount, serializationStatistics.DirectoriesCount);
            writer.WriteLine(SerializationResources.Statistics_FilesCount, serializationStatistics.FilesCount);
        }
    }
}
