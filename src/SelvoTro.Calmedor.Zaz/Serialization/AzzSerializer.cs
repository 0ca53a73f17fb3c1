/*
 * Writes an AZZ catalog to XML as a nested tree: a catalog root holds a disk element per disk,
 * each disk holds its root directory, and directories recurse into subdirectories and then files,
 * with an optional base64 image element under any node. Both public entry points check their
 * arguments and share one internal routine that starts the document and writes the root. The
 * stream overload builds its own UTF-8 writer and flushes it, while the writer overload leaves
 * flushing to the caller. Numbers use the invariant culture and dates use round-trip kind, so the
 * output does not depend on the machine's locale.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Zaz.Serialization
{
    /// <summary>
    /// Serializes an AZZ catalog into an XML stream.
    /// </summary>
    public static class AzzSerializer
    {
        /// <summary>
        /// The writer created here is flushed but not closed or disposed, so the stream stays open
        /// and remains the caller's to close.
        /// </summary>
        public static void Serialize(Stream stream, AzzCatalog catalog)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            if (catalog == null)
                throw new ArgumentNullException("catalog");

            // Create the stream writer.
            XmlWriterSettings xmlWriterSettings = CreateDefaultXmlWriterSettings();
            XmlWriter xmlWriter = XmlWriter.Create(stream, xmlWriterSettings);

            SerializeInternal(xmlWriter, catalog);

            // Flush the written data.
            xmlWriter.Flush();
        }

        /// <summary>
        /// This overload does not flush, so written data may still be buffered in the writer until
        /// the caller flushes or closes it.
        /// </summary>
        public static void Serialize(XmlWriter writer, AzzCatalog catalog)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");
            if (catalog == null)
                throw new ArgumentNullException("catalog");

            SerializeInternal(writer, catalog);
        }

        /// <summary>
        /// The writer must be at the start of a document, because the XML declaration is written
        /// here before the root element.
        /// </summary>
        private static void SerializeInternal(XmlWriter writer, AzzCatalog catalog)
        {
            // Begin document.
            writer.WriteStartDocument();

            // Write the root element.
            SerializeCatalog(writer, catalog);
        }

        private static void SerializeCatalog(XmlWriter writer, AzzCatalog catalog)
        {
            writer.WriteStartElement("catalog");
            writer.WriteAttributeString("name", catalog.Name);
            writer.WriteAttributeString("ver", Assembly.GetExecutingAssembly().GetName().Version.ToString(3));
            // Optional values become attributes only when present, so a missing createdDate or
            // description means none was set; an empty description is omitted as well.
            if (catalog.CreatedDate != null)
                writer.WriteAttributeString("createdDate", XmlConvert.ToString(catalog.CreatedDate.Value, XmlDateTimeSerializationMode.RoundtripKind));
            if (!string.IsNullOrEmpty(catalog.Description))
                writer.WriteAttributeString("description", catalog.Description);

            // The catalog image is written before any disk, so it comes first among the catalog
            // element's children.
            if (catalog.Image != null)
                SerializeImage(writer, catalog.Image);

            // Each disk that the catalog enumerates becomes one disk element under the root.
            foreach (AzzDisk disk in catalog)
                SerializeDisk(writer, disk);

            // End root element.
            writer.WriteEndElement();
        }

        private static void SerializeDisk(XmlWriter writer, AzzDisk disk)
        {
            writer.WriteStartElement("disk");
            writer.WriteAttributeString("name", disk.Name);
            if (!string.IsNullOrEmpty(disk.Description))
                writer.WriteAttributeString("description", disk.Description);
            writer.WriteAttributeString("path", disk.Path);
            writer.WriteAttributeString("mediaType", disk.MediaType.ToString());
            writer.WriteAttributeString("volumeLabel", disk.MediaVolumeLabel);
            // Sizes are formatted with the invariant culture, so separators from the current
            // locale never enter the file.
            writer.WriteAttributeString("mediaSize", disk.MediaSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("mediaFreeSpace", disk.MediaFreeSpace.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("size", disk.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("createdDate", XmlConvert.ToString(disk.CreatedDate, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("lastUpdatedDate", XmlConvert.ToString(disk.LastUpdatedDate, XmlDateTimeSerializationMode.RoundtripKind));

            if (disk.Image != null)
                SerializeImage(writer, disk.Image);

            // A disk without a root directory is written with no dir child, only its attributes
            // and optional image.
            if (disk.RootDirectory != null)
                SerializeDirectory(writer, disk.RootDirectory);

            // End disk element.
            writer.WriteEndElement();
        }

        private static void SerializeDirectory(XmlWriter writer, AzzDirectory directory)
        {
            writer.WriteStartElement("dir");
            writer.WriteAttributeString("name", directory.Name);
            if (!string.IsNullOrEmpty(directory.Description))
                writer.WriteAttributeString("description", directory.Description);
            // The broken attribute appears only when set, so its absence means false, while the
            // four attribute flags below are always written as true or false.
            if (directory.IsBroken)
                writer.WriteAttributeString("broken", "true");
            writer.WriteAttributeString("created", XmlConvert.ToString(directory.CreatedDate, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("modified", XmlConvert.ToString(directory.LastModifiedDate, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("accessed", XmlConvert.ToString(directory.LastAccessedDate, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("a", (directory.ArchiveFlag ? "true" : "false"));
            writer.WriteAttributeString("h", (directory.HiddenFlag ? "true" : "false"));
            writer.WriteAttributeString("s", (directory.SystemFlag ? "true" : "false"));
            writer.WriteAttributeString("r", (directory.ReadOnlyFlag ? "true" : "false"));

            if (directory.Image != null)
                SerializeImage(writer, directory.Image);

            // Subdirectories are written before files, each through a recursive call, so the
            // nesting of dir elements follows the directory tree; the count checks avoid fetching
            // enumerators for empty collections.
            if (directory.DirectoryCount > 0)
            {
                var directoryEnumerator = directory.GetDirsEnumerator();
                while (directoryEnumerator.MoveNext())
                    SerializeDirectory(writer, directoryEnumerator.Current);
            }

            if (directory.FileCount > 0)
            {
                var fileEnumerator = directory.GetFilesEnumerator();
                while (fileEnumerator.MoveNext())
                    SerializeFile(writer, fileEnumerator.Current);
            }

            // End directory element.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Files are leaf elements: besides their attributes they can hold only an image.
        /// </summary>
        private static void SerializeFile(XmlWriter writer, AzzFile file)
        {
            writer.WriteStartElement("file");
            writer.WriteAttributeString("name", file.Name);
            if (!string.IsNullOrEmpty(file.Description))
                writer.WriteAttributeString("description", file.Description);
            if (file.IsBroken)
                writer.WriteAttributeString("broken", "true");
            writer.WriteAttributeString("size", file.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
            writer.WriteAttributeString("created", XmlConvert.ToString(file.CreatedDate, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("modified", XmlConvert.ToString(file.LastModifiedDate, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("accessed", XmlConvert.ToString(file.LastAccessedDate, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("a", (file.ArchiveFlag ? "true" : "false"));
            writer.WriteAttributeString("h", (file.HiddenFlag ? "true" : "false"));
            writer.WriteAttributeString("s", (file.SystemFlag ? "true" : "false"));
            writer.WriteAttributeString("r", (file.ReadOnlyFlag ? "true" : "false"));

            if (file.Image != null)
                SerializeImage(writer, file.Image);

            // End file element.
            writer.WriteEndElement();
        }

        private static void SerializeImage(XmlWriter writer, AzzImage image)
        {
            if (image == null)
                return;

            writer.WriteStartElement("image");

            // fileName is checked only for null, so an empty name still produces an empty fileName
            // attribute.
            if (image.FileName != null)
                writer.WriteAttributeString("fileName", image.FileName);

            // The image data becomes the element's base64 text content, written after any fileName
            // attribute because attributes must come before content.
            writer.WriteString(image.ToBase64String());

            writer.WriteEndElement();
        }

        private static XmlWriterSettings CreateDefaultXmlWriterSettings()
        {
            // UTF-8 with two-space indentation, used only by the stream overload.
            return new XmlWriterSettings
            {
                Encoding = System.Text.Encoding.UTF8,
                Indent = true,
                IndentChars = "  "
            };
        }
    }
}
