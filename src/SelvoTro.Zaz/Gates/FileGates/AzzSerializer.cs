/*
 * Converts a catalog tree to and from XML. Writing produces one nested element per level (catalog,
 * disk, dir, file), with the item's properties as attributes. Reading walks an XmlReader forward
 * in the same shape and builds the objects as it goes. Each read helper expects the reader on its
 * own start tag. It returns with the reader on that element's end tag or, for an empty element,
 * still on the element or one of its attributes, so the parent's loop can simply keep calling
 * Read. Structural errors and unparsable attribute values surface as AzzSerializerException, with
 * the parse error kept as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace SelvoTro.Zaz.Gates.FileGates
{
    /// <summary>
    /// Provides methods for serializing and deserializing data to/from a .azz file.
    /// </summary>
    public static class AzzSerializer
    {
        /// <summary>
        /// Writer settings used only by the stream overload: UTF-8 output indented by two spaces,
        /// one element per line. Encoding.UTF8 carries a byte-order mark, so the written file
        /// starts with one.
        /// </summary>
        private static XmlWriterSettings CreateDefaultXmlWriterSettings()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            settings.IndentChars = @"  ";

            return settings;
        }

        /// <summary>
        /// Serializes the provided catalog to the specified output stream.
        /// </summary>
        /// <param name="stream">Output stream where to serialize the catalog.</param>
        /// <param name="catalog">The catalog to serialize.</param>
        public static void Serialize(Stream stream, AzzCatalog catalog)
        {
            // Both arguments are checked before anything is written, so a null argument leaves the
            // stream untouched.
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            if (catalog == null)
            {
                throw new ArgumentNullException("catalog");
            }

            XmlWriterSettings settings = CreateDefaultXmlWriterSettings();
            
            // The writer is layered over the caller's stream with the default settings above. This
            // overload is the only path where those settings apply.
            XmlWriter writer = XmlWriter.Create(stream, settings);
            serialize(writer, catalog);
            // Flush pushes the writer's buffered output into the stream before returning; without
            // it the stream could hold only part of the document. The stream itself stays open for
            // the caller to position or close.
            writer.Flush();
        }

        /// <summary>
        /// Serializes the provided catalog to the specified output stream.
        /// </summary>
        /// <param name="writer">Output stream where to serialize the catalog.</param>
        /// <param name="catalog">The catalog to serialize.</param>
        public static void Serialize(XmlWriter writer, AzzCatalog catalog)
        {
            // This overload writes through a writer the caller configured, so indentation and
            // encoding come from that writer. Nothing is flushed here: the caller must flush or
            // close the writer to get the complete output.
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            if (catalog == null)
            {
                throw new ArgumentNullException("catalog");
            }

            serialize(writer, catalog);
        }

        /// <summary>
        /// Writes the XML declaration, then the catalog as the single root element. The declaration
        /// has to come before any element in the document.
        /// </summary>
        private static void serialize(XmlWriter writer, AzzCatalog catalog)
        {
            // Start the document
            writer.WriteStartDocument();

            // Catalog
            serializeCatalog(writer, catalog);
        }

        private static void serializeCatalog(XmlWriter writer, AzzCatalog catalog)
        {
            // catalog
            writer.WriteStartElement("catalog");
            {
                // name
                writer.WriteAttributeString("name", catalog.Name);

                // version
                writer.WriteAttributeString("ver", Assembly.GetExecutingAssembly().GetName().Version.ToString(3));

                // description
                if (catalog.Description != null && catalog.Description.Length > 0)
                {
                    // A null or empty description is left out rather than written as an empty
                    // attribute, so on reading it stays unset.
                    writer.WriteAttributeString("description", catalog.Description);
                }

                // write disks
                for (int i = 0; i < catalog.Disks.Count; i++)
                {
                    // Disks are visited by index, and each call writes a complete disk subtree
                    // before the next disk starts.
                    serializeDisk(writer, catalog.Disks[i]);
                }
            }
            // The catalog is closed only after every disk, so all disk elements nest inside it.
            writer.WriteEndElement(); // catalog
        }

        /// <summary>
        /// Writes one disk element with its scan details as attributes and at most one child, the
        /// root directory. The media type goes out as the enum member name and the sizes as decimal
        /// text. lastUpdatedDate uses RoundtripKind, so UTC, local and unspecified times keep their
        /// kind; a UTC time, for example, ends in Z.
        /// </summary>
        private static void serializeDisk(XmlWriter writer, AzzDisk disk)
        {
            // disk
            writer.WriteStartElement("disk");
            {
                // name
                writer.WriteAttributeString("name", disk.Name);

                // description
                if (disk.Description != null && disk.Description.Length > 0)
                {
                    // Same rule as for the catalog: the description is written only when it is
                    // non-empty.
                    writer.WriteAttributeString("description", disk.Description);
                }

                // path
                writer.WriteAttributeString("path", disk.Path);

                // media type
                writer.WriteAttributeString("mediaType", disk.MediaType.ToString());

                // volume
                writer.WriteAttributeString("volumeLabel", disk.VolumeLabel);

                // total size
                writer.WriteAttributeString("totalSize", disk.TotalSize.ToString());

                // total free space
                writer.WriteAttributeString("freeSpace", disk.FreeSpace.ToString());

                // last update
                writer.WriteAttributeString("lastUpdatedDate", XmlConvert.ToString(disk.LastUpdatedDate, XmlDateTimeSerializationMode.RoundtripKind));

                // A disk without a root directory is written as an element with attributes only.
                // deserializeDisk then sees it as empty and leaves the disk's root unset.
                if (disk.RootDirectory != null)
                {
                    serializeDirectory(writer, disk.RootDirectory);
                }
            }
            writer.WriteEndElement(); // disk
        }

        /// <summary>
        /// Writes a directory and, recursively, its whole subtree: attributes first, then every
        /// subdirectory, then every file. The recursion goes as deep as the directories nest. The
        /// four attribute flags are written as the literal words true and false under the
        /// one-letter names a, h, s and r, which the readers match exactly.
        /// </summary>
        private static void serializeDirectory(XmlWriter writer, AzzDirectory dir)
        {
            // dir
            writer.WriteStartElement("dir");
            {
                // name
                writer.WriteAttributeString("name", dir.Name);

                // description
                if (dir.Description != null && dir.Description.Length > 0)
                {
                    // The description is written only when non-empty, as for catalogs and disks.
                    writer.WriteAttributeString("description", dir.Description);
                }

                // size
                writer.WriteAttributeString("size", dir.Size.ToString());

                // created
                writer.WriteAttributeString("created", XmlConvert.ToString(dir.CreatedDate, XmlDateTimeSerializationMode.RoundtripKind));

                // last modified
                writer.WriteAttributeString("modified", XmlConvert.ToString(dir.LastModifiedDate, XmlDateTimeSerializationMode.RoundtripKind));

                // last accessed
                writer.WriteAttributeString("accessed", XmlConvert.ToString(dir.LastAccessedDate, XmlDateTimeSerializationMode.RoundtripKind));

                // archive flag
                writer.WriteAttributeString("a", dir.ArchiveFlag ? "true" : "false");

                // hidden flag
                writer.WriteAttributeString("h", dir.HiddenFlag ? "true" : "false");

                // system flag
                writer.WriteAttributeString("s", dir.SystemFlag ? "true" : "false");

                // read only flag
                writer.WriteAttributeString("r", dir.ReadOnlyFlag ? "true" : "false");

                // Write directories
                if (dir.DirectoryCount > 0)
                {
                    // The count check avoids asking for an enumerator when there is nothing to
                    // walk. The loop then calls MoveNext until it returns false.
                    IEnumerator<AzzDirectory> e;
                    for (e = dir.GetDirsEnumerator(); e.MoveNext(); )
                    {
                        // Each subdirectory's full subtree is written before the next sibling
                        // starts, so the XML nesting mirrors the directory tree.
                        serializeDirectory(writer, e.Current);
                    }
                }

                // Write files
                if (dir.FileCount > 0)
                {
                    // Files come after all subdirectories. This order exists only in the output;
                    // deserializeDirectory accepts dir and file children in any mix.
                    IEnumerator<AzzFile> e;
                    for (e = dir.GetFilesEnumerator(); e.MoveNext(); )
                    {
                        serializeFile(writer, e.Current);
                    }
                }
            }
            // The end tag comes after every child, closing this directory's subtree.
            writer.WriteEndElement(); // dir
        }

        /// <summary>
        /// Writes one file as an element with attributes only. It gets the same attribute set as a
        /// directory: name, optional description, size, the three dates in round-trip form and the
        /// four flags.
        /// </summary>
        private static void serializeFile(XmlWriter writer, AzzFile file)
        {
            // file
            writer.WriteStartElement("file");
            {
                // name
                writer.WriteAttributeString("name", file.Name);

                // description
                if (file.Description != null && file.Description.Length > 0)
                {
                    writer.WriteAttributeString("description", file.Description);
                }

                // size
                writer.WriteAttributeString("size", file.Size.ToString());

                // created
                writer.WriteAttributeString("created", XmlConvert.ToString(file.CreatedDate, XmlDateTimeSerializationMode.RoundtripKind));

                // last modified
                writer.WriteAttributeString("modified", XmlConvert.ToString(file.LastModifiedDate, XmlDateTimeSerializationMode.RoundtripKind));

                // last accessed
                writer.WriteAttributeString("accessed", XmlConvert.ToString(file.LastAccessedDate, XmlDateTimeSerializationMode.RoundtripKind));

                // archive flag
                writer.WriteAttributeString("a", file.ArchiveFlag ? "true" : "false");

                // hidden flag
                writer.WriteAttributeString("h", file.HiddenFlag ? "true" : "false");

                // system flag
                writer.WriteAttributeString("s", file.SystemFlag ? "true" : "false");

                // read only flag
                writer.WriteAttributeString("r", file.ReadOnlyFlag ? "true" : "false");
            }
            // No content was written, so the writer closes this as a self-closing element, which
            // deserializeFile sees through IsEmptyElement.
            writer.WriteEndElement(); // file
        }

        /// <summary>
        /// Comments and insignificant whitespace are dropped, so the indentation produced by
        /// CreateDefaultXmlWriterSettings never reaches the read loops as nodes.
        /// </summary>
        private static XmlReaderSettings CreateDefaultXmlReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;

            return settings;
        }

        /// <summary>
        /// Deserialize the data contained into the provided input stream.
        /// </summary>
        /// <param name="stream">The input stream from where to read data.</param>
        /// <returns>Returns an object of type Catalog containing the deserialized data.</returns>
        public static AzzCatalog Deserialize(Stream stream)
        {
            // Null is rejected before any reader is created.
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }


            XmlReaderSettings settings = CreateDefaultXmlReaderSettings();

            // The reader wraps the caller's stream, and the stream stays open after the call.
            XmlReader reader = XmlReader.Create(stream, settings);

            return deserialize(reader);
        }

        /// <summary>
        /// Deserialize the data contained into the provided input XML reader.
        /// </summary>
        /// <param name="reader">The input reader from where to read data.</param>
        /// <returns>Returns an object of type Catalog containing the deserialized data.</returns>
        public static AzzCatalog Deserialize(XmlReader reader)
        {
            // This overload uses the caller's reader as it is, so that reader's own settings
            // decide whether comments and whitespace come through. The read loops act only on
            // elements and end tags, so other node kinds fall through every branch either way.
            if (reader == null)
            {
                throw new ArgumentNullException("xmlReader");
            }


            return deserialize(reader);
        }

        /// <summary>
        /// Reads forward to the first element and requires it to be catalog. Declarations and other
        /// non-element nodes before it are passed over. A first element with any other name throws
        /// at once. The loop breaks right after the catalog has been read, so nothing after the
        /// catalog's end tag is looked at.
        /// </summary>
        private static AzzCatalog deserialize(XmlReader reader)
        {
            AzzCatalog catalog = null;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "catalog")
                    {
                        catalog = deserializeCatalog(reader);
                        break;
                    }
                    else
                    {
                        throw new AzzSerializerException("Invalid root element. Expected: 'catalog'. Actual: '" + reader.Name + "'.");
                    }
                }
            }

            // catalog stays null only if the reader ran out of nodes without meeting any element.
            if (catalog == null)
            {
                throw new AzzSerializerException("The xml document does not contain a root element.");
            }

            return catalog;
        }

        /// <summary>
        /// Builds a catalog from the catalog element the reader sits on. Name and description are
        /// copied from attributes; ver and any unknown attribute fall through the switch unused.
        /// Each disk child is read whole by deserializeDisk and added with AddDisk in document
        /// order.
        /// </summary>
        private static AzzCatalog deserializeCatalog(XmlReader reader)
        {
            if (reader.Name != "catalog")
            {
                throw new AzzSerializerException("The xml element is not a 'catalog' element.");
            }

            // This is captured before the attribute loop. Once MoveToNextAttribute puts the reader
            // on an attribute, IsEmptyElement reports false. Read later, it would treat a
            // self-closing catalog as having content, and the child loop would read past the
            // catalog.
            bool isEmptyElement = reader.IsEmptyElement;

            AzzCatalog catalog = new AzzCatalog();

            // read catalog attributes
            if (reader.AttributeCount > 0)
            {
                // MoveToNextAttribute walks the attributes in document order and returns false
                // after the last one. The reader is left on that last attribute, and the next Read
                // moves past the start tag.
                while (reader.MoveToNextAttribute())
                {
                    switch (reader.Name)
                    {
                        // name
                        case "name":
                            catalog.Name = reader.Value;
                            break;

                        // description
                        case "description":
                            catalog.Description = reader.Value;
                            break;
                    }
                }
            }

            // An empty element has neither children nor an end tag, so the child loop must be
            // skipped; running it would consume nodes that follow the catalog.
            if (!isEmptyElement)
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Children other than disk are not skipped. A self-closing one passes
                        // unnoticed, while one with a separate end tag reaches the EndElement
                        // branch below and throws.
                        if (reader.Name == "disk")
                        {
                            // deserializeDisk returns with the reader on the disk's own end tag,
                            // or still on an empty disk element, so the next Read here lands on
                            // the following sibling.
                            catalog.AddDisk(deserializeDisk(reader));
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        // Every child consumes its own end tag, so the first end tag this loop
                        // meets is expected to be the catalog's; any other name throws.
                        if (reader.Name == "catalog")
                        {
                            break;
                        }
                        else
                        {
                            throw new AzzSerializerException("The opened 'catalog' element does not have a corresponding end element.");
                        }
                    }
                }
            }

            return catalog;
        }

        /// <summary>
        /// Builds a disk from its attributes and at most one dir child, which becomes the root
        /// directory. Numeric, enum and date attributes are parsed strictly. A parse failure is
        /// rethrown as AzzSerializerException naming the attribute, with the original exception
        /// inside.
        /// </summary>
        private static AzzDisk deserializeDisk(XmlReader reader)
        {
            if (reader.Name != "disk")
            {
                throw new AzzSerializerException("The xml element is not a 'disk' element.");
            }

            // Taken before the attributes are visited, for the same reason as in
            // deserializeCatalog.
            bool isEmptyElement = reader.IsEmptyElement;

            AzzDisk disk = new AzzDisk();

            // read disk attributes
            if (reader.AttributeCount > 0)
            {
                while (reader.MoveToNextAttribute())
                {
                    switch (reader.Name)
                    {
                        // name
                        case "name":
                            disk.Name = reader.Value;
                            break;

                        // description
                        case "description":
                            disk.Description = reader.Value;
                            break;

                        // path
                        case "path":
                            disk.Path = reader.Value;
                            break;

                        // mediaType
                        case "mediaType":
                            try
                            {
                                // Enum.Parse takes the member name that serializeDisk writes, such
                                // as Fixed. Names are matched case-sensitively, and a numeric
                                // string is accepted as well.
                                disk.MediaType = (DriveType)Enum.Parse(typeof(DriveType), reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'mediaType' attribute.", ex);
                            }

                            break;

                        // volume
                        case "volumeLabel":
                            disk.VolumeLabel = reader.Value;
                            break;

                        // totalSize
                        case "totalSize":
                            try
                            {
                                // Parsed with the invariant culture, so a value such as
                                // 500107862016 reads the same on any machine. Text with group
                                // separators, or a value outside the long range, throws.
                                disk.TotalSize = long.Parse(reader.Value, CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'totalSize' attribute.", ex);
                            }

                            break;

                        // freeSpace
                        case "freeSpace":
                            try
                            {
                                // Same parsing rules as totalSize.
                                disk.FreeSpace = long.Parse(reader.Value, CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'freeSpace' attribute.", ex);
                            }

                            break;

                        // lastUpdatedDate
                        case "lastUpdatedDate":
                            try
                            {
                                // RoundtripKind restores the kind that was written: a trailing Z
                                // gives Utc, an offset gives Local, and neither gives Unspecified.
                                disk.LastUpdatedDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'lastUpdatedDate' attribute.", ex);
                            }

                            break;
                    }
                }
            }

            if (!isEmptyElement)
            {
                // Tracks whether a dir child has already been read, since a disk may have at most
                // one.
                bool rootDirectoryFound = false;

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "dir")
                        {
                            if (rootDirectoryFound)
                            {
                                throw new AzzSerializerException("Invalid 'disk' element. Found more then one root directory.");
                            }

                            // The root is first read as an ordinary directory subtree, then
                            // converted with AzzRootDirectory.FromDirectory before it is stored on
                            // the disk.
                            AzzDirectory rootDirectory = deserializeDirectory(reader);
                            rootDirectoryFound = true;

                            disk.RootDirectory = AzzRootDirectory.FromDirectory(rootDirectory);
                        }
                        else
                        {
                            // Unlike the catalog reader, the disk reader rejects any other child
                            // element outright, even a self-closing one.
                            throw new AzzSerializerException("Invalid 'disk' element. Expected child: 'dir'. Child found: '" + reader.Name + "'");
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        // This is reached only after the single dir child, if any, has consumed
                        // its own end tag.
                        if (reader.Name == "disk")
                        {
                            break;
                        }
                        else
                        {
                            throw new AzzSerializerException("The opened 'disk' element does not have a corresponding end element.");
                        }
                    }
                }
            }

            return disk;
        }

        /// <summary>
        /// Builds one directory and, recursively, its subtree. Attributes are first gathered into
        /// nullable locals, because the constructor needs the name and the name may appear after
        /// other attributes. Null then means the attribute was absent. Children may be dir or file
        /// elements in any order; each is read whole by the matching helper and added with AddDir
        /// or AddFile.
        /// </summary>
        private static AzzDirectory deserializeDirectory(XmlReader reader)
        {
            if (reader.Name != "dir")
            {
                throw new AzzSerializerException("The xml element is not a 'dir' element.");
            }

            // Captured before the attributes are visited; see deserializeCatalog for why.
            bool isEmptyElement = reader.IsEmptyElement;

            // values extracted from attributes
            string name = null;
            string description = null;
            long? size = null;
            DateTime? createdDate = null;
            DateTime? lastModifiedDate = null;
            DateTime? lastAccessedDate = null;
            bool? archiveFlag = null;
            bool? hiddenFlag = null;
            bool? systemFlag = null;
            bool? readOnlyFlag = null;

            // read directory attributes
            if (reader.AttributeCount > 0)
            {
                while (reader.MoveToNextAttribute())
                {
                    switch (reader.Name)
                    {
                        // name
                        case "name":
                            name = reader.Value;
                            break;

                        // description
                        case "description":
                            description = reader.Value;
                            break;

                        // size
                        case "size":
                            try
                            {
                                // Invariant culture, as for the disk sizes. A malformed value
                                // aborts the whole load, and the message names the attribute.
                                size = long.Parse(reader.Value, CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'size' attribute.", ex);
                            }

                            break;

                        // created
                        case "created":
                            try
                            {
                                // Each date is parsed with RoundtripKind, so it gets back the kind
                                // it was written with.
                                createdDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'created' attribute.", ex);
                            }

                            break;

                        // last modified date
                        case "modified":
                            try
                            {
                                lastModifiedDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'modified' attribute.", ex);
                            }

                            break;

                        // last accessed date
                        case "accessed":
                            try
                            {
                                lastAccessedDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'accessed' attribute.", ex);
                            }

                            break;

                        // archive flag
                        case "a":
                            try
                            {
                                // bool.Parse accepts true or false in any letter case, with
                                // surrounding spaces. Anything else, including 1 or 0, throws.
                                archiveFlag = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'a' attribute.", ex);
                            }

                            break;

                        // hidden flag
                        case "h":
                            try
                            {
                                hiddenFlag = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'h' attribute.", ex);
                            }

                            break;

                        // system flag
                        case "s":
                            try
                            {
                                systemFlag = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 's' attribute.", ex);
                            }

                            break;

                        // read only flag
                        case "r":
                            try
                            {
                                readOnlyFlag = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'r' attribute.", ex);
                            }

                            break;
                    }
                }
            }

            // Checked only after all attributes are read, since the name may come anywhere in the
            // list. An empty name attribute passes; only a missing one throws.
            if (name == null)
            {
                throw new AzzSerializerException("The mandatory attribute 'name' is missing for the 'directory' element.");
            }

            AzzDirectory directory = new AzzDirectory(name);

            // Each property is set only when its attribute was present, so an absent attribute
            // keeps the value the constructor gave.
            if (description != null)
            {
                directory.Description = description;
            }

            if (size != null)
            {
                directory.Size = size.Value;
            }

            if (createdDate != null)
            {
                directory.CreatedDate = createdDate.Value;
            }

            if (lastModifiedDate != null)
            {
                directory.LastModifiedDate = lastModifiedDate.Value;
            }

            if (lastAccessedDate != null)
            {
                directory.LastAccessedDate = lastAccessedDate.Value;
            }

            if (archiveFlag != null)
            {
                directory.ArchiveFlag = archiveFlag.Value;
            }

            if (hiddenFlag != null)
            {
                directory.HiddenFlag = hiddenFlag.Value;
            }

            if (systemFlag != null)
            {
                directory.SystemFlag = systemFlag.Value;
            }

            if (readOnlyFlag != null)
            {
                directory.ReadOnlyFlag = readOnlyFlag.Value;
            }

            // Same empty-element guard as in the catalog and disk readers.
            if (!isEmptyElement)
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // The nested call consumes the whole subdirectory through its end tag
                        // before this loop reads on, so the recursion goes as deep as the XML
                        // nests.
                        if (reader.Name == "dir")
                        {
                            directory.AddDir(deserializeDirectory(reader));
                        }
                        else if (reader.Name == "file")
                        {
                            directory.AddFile(deserializeFile(reader));
                        }
                        else
                        {
                            // Any other child element is refused rather than skipped.
                            throw new AzzSerializerException("Invalid child for the 'dir' element. Child found: '" + reader.Name + "'");
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        // Because each child consumes its own end tag, the end tag met here
                        // belongs to this dir.
                        if (reader.Name == "dir")
                        {
                            break;
                        }
                        else
                        {
                            throw new AzzSerializerException("The opened 'dir' element does not have a corresponding end element.");
                        }
                    }
                }
            }

            return directory;
        }

        /// <summary>
        /// Reads a file element the same way deserializeDirectory reads a dir, with the same
        /// attributes and parsing rules, except that a file may not have any child elements.
        /// </summary>
        private static AzzFile deserializeFile(XmlReader reader)
        {
            if (reader.Name != "file")
            {
                throw new AzzSerializerException("The xml element is not a 'file' element.");
            }

            // Captured before the attributes, as in the other readers.
            bool isEmptyElement = reader.IsEmptyElement;

            string name = null;
            string description = null;
            long? size = null;
            DateTime? createdDate = null;
            DateTime? lastModifiedDate = null;
            DateTime? lastAccessedDate = null;
            bool? archiveFlag = null;
            bool? hiddenFlag = null;
            bool? systemFlag = null;
            bool? readOnlyFlag = null;

            // read file attributes
            if (reader.AttributeCount > 0)
            {
                while (reader.MoveToNextAttribute())
                {
                    switch (reader.Name)
                    {
                        // name
                        case "name":
                            name = reader.Value;
                            break;

                        // description
                        case "description":
                            description = reader.Value;
                            break;

                        // size
                        case "size":
                            try
                            {
                                // Invariant-culture parse, as for directory sizes.
                                size = long.Parse(reader.Value, CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'size' attribute.", ex);
                            }

                            break;

                        // created
                        case "created":
                            try
                            {
                                // RoundtripKind here too, matching how serializeFile wrote the
                                // dates.
                                createdDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'created' attribute.", ex);
                            }

                            break;

                        // last modified date
                        case "modified":
                            try
                            {
                                lastModifiedDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'modified' attribute.", ex);
                            }

                            break;

                        // last accessed date
                        case "accessed":
                            try
                            {
                                lastAccessedDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'accessed' attribute.", ex);
                            }

                            break;

                        // archive flag
                        case "a":
                            try
                            {
                                // Same bool.Parse rules as for directories: any letter case of
                                // true or false, nothing else.
                                archiveFlag = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'a' attribute.", ex);
                            }

                            break;

                        // hidden flag
                        case "h":
                            try
                            {
                                hiddenFlag = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'h' attribute.", ex);
                            }

                            break;

                        // system flag
                        case "s":
                            try
                            {
                                systemFlag = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 's' attribute.", ex);
                            }

                            break;

                        // read only flag
                        case "r":
                            try
                            {
                                readOnlyFlag = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException("Invalid value for 'r' attribute.", ex);
                            }

                            break;
                    }
                }
            }

            // A missing name throws. Unknown attributes were already ignored by the switch.
            if (name == null)
            {
                throw new AzzSerializerException("The mandatory attribute 'name' is missing for the 'file' element.");
            }

            // Created from its name alone. The other properties are set below only when their
            // attribute was present.
            AzzFile file = new AzzFile(name);

            if (description != null)
            {
                file.Description = description;
            }

            if (size != null)
            {
                file.Size = size.Value;
            }

            if (createdDate != null)
            {
                file.CreatedDate = createdDate.Value;
            }

            if (lastModifiedDate != null)
            {
                file.LastModifiedDate = lastModifiedDate.Value;
            }

            if (lastAccessedDate != null)
            {
                file.LastAccessedDate = lastAccessedDate.Value;
            }

            if (archiveFlag != null)
            {
                file.ArchiveFlag = archiveFlag.Value;
            }

            if (hiddenFlag != null)
            {
                file.HiddenFlag = hiddenFlag.Value;
            }

            if (systemFlag != null)
            {
                file.SystemFlag = systemFlag.Value;
            }

            if (readOnlyFlag != null)
            {
                file.ReadOnlyFlag = readOnlyFlag.Value;
            }

            // serializeFile writes no content, so its output is self-closing and skips this loop.
            // The loop runs only when the input has a separate end tag; it then lets text pass but
            // throws on any element.
            if (!isEmptyElement)
            {
                while (reader.Read())
                {
                    if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        throw new AzzSerializerException("Invalid child for the 'file' element. Child found: '" + reader.Name + "'");
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        // No element can precede this end tag, so any other name here throws.
                        if (reader.Name == "file")
                        {
                            break;
                        }
                        else
                        {
                            throw new AzzSerializerException("The opened 'file' element does not have a corresponding end element.");
                        }
                    }
                }
            }

            return file;
        }
    }
}
