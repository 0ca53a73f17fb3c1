/*
 * Turns catalog XML into an AzzCatalog object tree by recursive descent over a forward-only
 * XmlReader: a catalog holds disks and an image, a disk holds at most one dir and an image, a dir
 * holds nested dirs, files and an image, and a file holds only an image. Each helper starts with
 * the reader on its start tag, reads the attributes, then consumes children through its own end
 * tag, so the caller's Read loop resumes after it. Unknown attributes are ignored. Unknown
 * children, stray end tags and bad attribute values raise AzzSerializerException, and
 * DeserializeInternal wraps XmlException and FormatException into it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Properties;

namespace SelvoTro.Calmedor.Zaz.Serialization
{
    /// <summary>
    /// Has no fields; every member is static, and each call works only on the reader it is given.
    /// </summary>
    public class AzzDeserializer
    {
        /// <summary>
        /// Builds its own XmlReader over the stream with the settings from
        /// CreateDefaultXmlReaderSettings, so comment nodes and insignificant whitespace never
        /// reach the element loops; reading starts at the stream's current position.
        /// </summary>
        public static AzzCatalog Deserialize(Stream stream)
        {
            // A null stream fails here as ArgumentNullException, before any reader exists, not as
            // AzzSerializerException.
            if (stream == null)
                throw new ArgumentNullException("stream");

            XmlReaderSettings xmlReaderSettings = CreateDefaultXmlReaderSettings();
            XmlReader xmlReader = XmlReader.Create(stream, xmlReaderSettings);

            return DeserializeInternal(xmlReader);
        }

        /// <summary>
        /// Uses the caller's reader and its settings unchanged. Because the root search begins with
        /// Read, the reader must not already be on the catalog start tag; otherwise that element is
        /// stepped over and its first child is reported as an invalid root.
        /// </summary>
        public static AzzCatalog Deserialize(XmlReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");

            return DeserializeInternal(reader);
        }

        /// <summary>
        /// Deserializes an Azz catalog. Returns the catalog if the deserialization was successfull.
        /// </summary>
        /// <exception cref="AzzSerializerException">Throws this exception if the deserilazation failes.</exception>
        private static AzzCatalog DeserializeInternal(XmlReader reader)
        {
            // Only XmlException from the reader and FormatException, which
            // Convert.FromBase64String throws for bad image text, are wrapped here; the original
            // message is kept and the original exception becomes the inner one.
            // AzzSerializerException from the helpers and any other exception, such as an I/O
            // error from the stream, pass through unchanged.
            try
            {
                return DeserializeRoot(reader);
            }
            catch (Exception ex) when (ex is XmlException || ex is FormatException)
            {
                // Malformed XML and bad Base64 image data are data errors too.
                throw new AzzSerializerException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Skips leading non-element nodes such as the XML declaration, then requires the first
        /// element to be catalog. Reading stops once that element is consumed, so nothing after its
        /// end tag is ever read.
        /// </summary>
        private static AzzCatalog DeserializeRoot(XmlReader reader)
        {
            AzzCatalog azzCatalog = null;

            while (reader.Read())
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // Only the first element is checked; for example, a document whose first
                    // element is <disks> fails here with that name in the message.
                    if (reader.Name != "catalog")
                    {
                        string message = string.Format(XmlSerializerResources.AzzDeserializer_Error_InvalidRootElement, reader.Name);
                        throw new AzzSerializerException(message);
                    }

                    azzCatalog = DeserializeCatalog(reader);
                    break;
                }

            // Reached only when Read returns false before any element appears, because
            // DeserializeCatalog always returns an object.
            if (azzCatalog == null)
                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_MissingRootElement);

            return azzCatalog;
        }

        /// <summary>
        /// Entered on the catalog start tag. On return the reader sits on &lt;/catalog&gt;, or, for
        /// a self-closing catalog, still on the element or its last attribute.
        /// </summary>
        private static AzzCatalog DeserializeCatalog(XmlReader reader)
        {
            // IsEmptyElement must be read before moving to the attributes, because it is false
            // while the reader is on an attribute node. Without this, <catalog name="x"/> would be
            // treated as an open element and the child loop would read past it into following
            // content.
            bool isEmptyElement = reader.IsEmptyElement;

            // - Atributes -

            string name = string.Empty;
            string description = null;
            DateTime? createdDate = null;

            // Attributes are visited in document order and unknown names are skipped. A missing
            // name stays string.Empty, unlike the null default for disk, dir and file names, and a
            // missing createdDate stays null.
            if (reader.AttributeCount > 0)
                while (reader.MoveToNextAttribute())
                    switch (reader.Name)
                    {
                        case "name":
                            name = reader.Value;
                            break;

                        case "description":
                            description = reader.Value;
                            break;

                        case "createdDate":
                            try
                            {
                                // RoundtripKind keeps the zone marker: a value ending in Z gives
                                // Kind Utc, one with a numeric offset is converted to local time,
                                // and one with neither gives Unspecified. Any parse failure is
                                // rethrown as AzzSerializerException with the original as inner
                                // exception.
                                createdDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_CreatedDateAttribute_InvalidValue, ex);
                            }
                            break;
                    }

            // - Elements -

            List<AzzDisk> disks = new List<AzzDisk>();
            // Several image children are allowed, and each one overwrites the last. An image
            // element with no text sets this back to null, because DeserializeImage returns null
            // in that case.
            AzzImage image = null;

            // A self-closing <catalog/> gives a catalog with no disks and no image.
            if (!isEmptyElement)
                while (reader.Read())
                    if (reader.NodeType == XmlNodeType.Element)
                        switch (reader.Name)
                        {
                            case "disk":
                                // Disks keep document order. Each DeserializeDisk call consumes
                                // through </disk>, so the next Read here lands after that disk.
                                AzzDisk disk = DeserializeDisk(reader);
                                disks.Add(disk);
                                break;

                            case "image":
                                image = DeserializeImage(reader);
                                break;

                            // Any element other than disk or image, such as a dir placed directly
                            // under catalog, aborts the whole load.
                            default:
                                string message = string.Format(XmlSerializerResources.AzzDeserializer_Error_CatalogElement_InvalidChild, reader.Name);
                                throw new AzzSerializerException(message);
                        }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        // Children consume their own end tags, so the only end tag this loop
                        // should meet is </catalog>; any other end tag raises MissingCloseElement.
                        if (reader.Name == "catalog")
                            break;

                        throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_CatalogElement_MissingCloseElement);
                    }

            // The disks list is never null here; it is empty when the catalog is self-closing or
            // has no disk children.
            return new AzzCatalog(name, description, createdDate, image, disks, false);
        }

        /// <summary>
        /// Entered on a disk start tag. Leaves the reader on &lt;/disk&gt; for an open element, and
        /// the returned disk's root directory stays null when there is no dir child.
        /// </summary>
        private static AzzDisk DeserializeDisk(XmlReader reader)
        {
            bool isEmptyElement = reader.IsEmptyElement;

            // -- Attributes --

            string name = null;
            string description = null;
            string path = null;
            // mediaType stays DriveType.Unknown when the attribute is absent.
            DriveType mediaType = DriveType.Unknown;
            string volumeLabel = null;
            // Sizes default to 0 and lastUpdatedDate to DateTime.MinValue when their attributes
            // are absent.
            long mediaSize = 0;
            long mediaFreeSpace = 0;
            DateTime? createdDate = null;
            DateTime lastUpdatedDate = DateTime.MinValue;

            if (reader.AttributeCount > 0)
                while (reader.MoveToNextAttribute())
                    switch (reader.Name)
                    {
                        case "name":
                            name = reader.Value;
                            break;

                        case "description":
                            description = reader.Value;
                            break;

                        case "path":
                            path = reader.Value;
                            break;

                        case "mediaType":
                            try
                            {
                                // Enum.Parse is case-sensitive here. It accepts member names,
                                // comma-separated names, and numeric strings, including numbers
                                // that match no named member, such as "99". An empty or unknown
                                // name throws and is rewrapped with the media type message.
                                mediaType = (DriveType)Enum.Parse(typeof(DriveType), reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_MediaTypeAttribute_InvalidValue, ex);
                            }
                            break;

                        case "volumeLabel":
                            volumeLabel = reader.Value;
                            break;

                        // mediaSize and totalSize both fill mediaSize, so when both are present
                        // the one later in the attribute order wins. Each keeps its own error
                        // message.
                        case "mediaSize":
                            try
                            {
                                // The invariant culture keeps parsing independent of the machine's
                                // locale. A leading sign and surrounding whitespace are accepted,
                                // so "-1" parses, while "1,024" or a value beyond long.MaxValue
                                // throws.
                                mediaSize = long.Parse(reader.Value, CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_MediaSizeAttribute_InvalidValue, ex);
                            }
                            break;

                        case "totalSize":
                            try
                            {
                                mediaSize = long.Parse(reader.Value, CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_TotalSizeAttribute_InvalidValue, ex);
                            }
                            break;

                        // mediaFreeSpace and freeSpace are likewise two spellings for one value;
                        // the last one read wins.
                        case "mediaFreeSpace":
                            try
                            {
                                mediaFreeSpace = long.Parse(reader.Value, CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_MediaFreeSpaceAttribute_InvalidValue, ex);
                            }
                            break;

                        case "freeSpace":
                            try
                            {
                                mediaFreeSpace = long.Parse(reader.Value, CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_FreeSpaceAttribute_InvalidValue, ex);
                            }
                            break;

                        case "createdDate":
                            try
                            {
                                createdDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_CreatedDateAttribute_InvalidValue, ex);
                            }
                            break;

                        case "lastUpdatedDate":
                            try
                            {
                                lastUpdatedDate = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_LastUpdateDateAttribute_InvalidValue, ex);
                            }
                            break;
                }

            // A disk without createdDate takes lastUpdatedDate instead, so with neither attribute
            // both end up as DateTime.MinValue.
            if (!createdDate.HasValue)
                createdDate = lastUpdatedDate;

            // -- Elements --

            bool rootDirectoryExists = false;

            // rootDirectoryExists records that a dir has already been read, so a second dir child
            // is rejected instead of replacing the first.
            AzzRootDirectory rootDirectory = null;
            AzzImage image = null;

            if (!isEmptyElement)
                while (reader.Read())
                    if (reader.NodeType == XmlNodeType.Element)
                        switch (reader.Name)
                        {
                            case "dir":
                                {
                                    if (rootDirectoryExists)
                                    {
                                        throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_DiskElement_MultipleRootDirectories);
                                    }

                                    // The root is read with the ordinary directory reader, so it
                                    // needs a name attribute like any dir;
                                    // AzzRootDirectory.FromDirectory then converts the result.
                                    AzzDirectory directory = DeserializeDirectory(reader);
                                    rootDirectory = AzzRootDirectory.FromDirectory(directory);

                                    rootDirectoryExists = true;

                                    break;
                                }

                            // The same last-one-wins rule as for the catalog image applies here.
                            case "image":
                                image = DeserializeImage(reader);
                                break;

                            default:
                                string message = string.Format(XmlSerializerResources.AzzDeserializer_Error_DiskElement_InvalidChild, reader.Name);
                                throw new AzzSerializerException(message);
                        }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        if (reader.Name == "disk")
                            break;

                        throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_DiskElement_MissingCloseElement);
                    }

            // Properties are assigned through an object initializer after the four-argument
            // constructor. createdDate.Value cannot throw, because the fallback above always gives
            // it a value.
            AzzDisk azzDisk = new AzzDisk(name, description, path, mediaType)
                              {
                                  Image = image,
                                  MediaVolumeLabel = volumeLabel,
                                  MediaSize = mediaSize,
                                  MediaFreeSpace = mediaFreeSpace,
                                  CreatedDate = createdDate.Value,
                                  LastUpdatedDate = lastUpdatedDate,
                                  RootDirectory = rootDirectory
                              };
            // CommitChanges is called only after every property, including RootDirectory, has been
            // assigned.
            azzDisk.CommitChanges();
            return azzDisk;
        }

        /// <summary>
        /// Recursive: each nested dir child re-enters this method, so the call depth follows the
        /// XML nesting depth. Entered on a dir start tag, it leaves the reader on the matching
        /// &lt;/dir&gt; for an open element.
        /// </summary>
        private static AzzDirectory DeserializeDirectory(XmlReader reader)
        {
            bool isEmptyElement = reader.IsEmptyElement;

            // -- Attributes --

            string name = null;
            string description = null;
            // broken stays false when absent. The dates use nullable locals so that a missing
            // value can be told apart and mapped to DateTime.MinValue below.
            bool broken = false;
            DateTime? created = null;
            DateTime? modified = null;
            DateTime? accessed = null;
            // The a, h, s and r flags are nullable only to record absence; an absent flag ends up
            // false.
            bool? a = null;
            bool? h = null;
            bool? s = null;
            bool? r = null;

            if (reader.AttributeCount > 0)
                while (reader.MoveToNextAttribute())
                    switch (reader.Name)
                    {
                        case "name":
                            name = reader.Value;
                            break;

                        case "description":
                            description = reader.Value;
                            break;

                        case "broken":
                            try
                            {
                                // bool.Parse accepts True or False in any letter case, with
                                // surrounding whitespace, but not the XML boolean forms 1 and 0,
                                // so broken="1" fails.
                                broken = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_BrokenAttribute_InvalidValue, ex);
                            }
                            break;

                        case "created":
                            try
                            {
                                created = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_CreatedAttribute_InvalidValue, ex);
                            }
                            break;

                        case "modified":
                            try
                            {
                                modified = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_ModifiedAttribute_InvalidValue, ex);
                            }
                            break;

                        case "accessed":
                            try
                            {
                                accessed = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_AccessedAttribute_InvalidValue, ex);
                            }
                            break;

                        case "a":
                            try
                            {
                                // The same bool.Parse rules apply: a="true" is accepted, while
                                // a="1" raises the AAttribute_InvalidValue error.
                                a = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_AAttribute_InvalidValue, ex);
                            }
                            break;

                        case "h":
                            try
                            {
                                h = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_HAttribute_InvalidValue, ex);
                            }
                            break;

                        case "s":
                            try
                            {
                                s = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_SAttribute_InvalidValue, ex);
                            }
                            break;

                        case "r":
                            try
                            {
                                r = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_RAttribute_InvalidValue, ex);
                            }
                            break;
                    }

            // name is the only required attribute. It is checked after all attributes are read, so
            // its position does not matter, and an empty name="" passes.
            if (name == null)
            {
                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_DirElement_MissingNameAttribute);
            }

            // -- Elements --

            List<AzzFile> files = null;
            List<AzzDirectory> directories = null;
            AzzImage image = null;

            if (!isEmptyElement)
            {
                // The lists are created only for an open element, so a self-closing <dir/> passes
                // null for both, while <dir></dir> passes two empty lists.
                files = new List<AzzFile>();
                directories = new List<AzzDirectory>();

                while (reader.Read())
                    if (reader.NodeType == XmlNodeType.Element)
                        switch (reader.Name)
                        {
                            case "dir":
                                {
                                    // Each nested call returns with the reader on its own </dir>,
                                    // so a child's closing tag never reaches the end-tag check
                                    // below.
                                    AzzDirectory azzDirectory = DeserializeDirectory(reader);
                                    directories.Add(azzDirectory);
                                    break;
                                }

                            case "file":
                                {
                                    AzzFile azzFile = DeserializeFile(reader);
                                    files.Add(azzFile);
                                    break;
                                }

                            case "image":
                                image = DeserializeImage(reader);
                                break;

                            default:
                                string message = string.Format(XmlSerializerResources.AzzDeserializer_Error_DirElement_InvalidChild, reader.Name);
                                throw new AzzSerializerException(message);
                        }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        // Matching on the name alone is enough, because children have consumed
                        // their own end tags; the first </dir> seen here closes this element.
                        if (reader.Name == "dir")
                            break;

                        throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_DirElement_MissingCloseElement);
                    }
            }

            // Absent dates become DateTime.MinValue and absent flags become false. For example, an
            // element with only name and a="true" yields three MinValue dates, a set to true, and
            // h, s and r false.
            return new AzzDirectory(name, description, image, broken,
                                    !created.HasValue ? DateTime.MinValue : created.Value,
                                    !modified.HasValue ? DateTime.MinValue : modified.Value,
                                    !accessed.HasValue ? DateTime.MinValue : accessed.Value,
                                    a.HasValue && a.Value, h.HasValue && h.Value, s.HasValue && s.Value, r.HasValue && r.Value,
                                    files, directories);
        }

        /// <summary>
        /// Reads the same attributes as DeserializeDirectory plus size. A file may contain only an
        /// image child; nested dir or file elements are rejected.
        /// </summary>
        private static AzzFile DeserializeFile(XmlReader reader)
        {
            bool isEmptyElement = reader.IsEmptyElement;

            // -- Attributes --

            string name = null;
            string description = null;
            bool broken = false;
            long? size = null;
            DateTime? created = null;
            DateTime? modified = null;
            DateTime? accessed = null;
            bool? a = null;
            bool? h = null;
            bool? s = null;
            bool? r = null;

            if (reader.AttributeCount > 0)
                while (reader.MoveToNextAttribute())
                    switch (reader.Name)
                    {
                        case "name":
                            name = reader.Value;
                            break;

                        case "description":
                            description = reader.Value;
                            break;

                        case "broken":
                            try
                            {
                                broken = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_BrokenAttribute_InvalidValue, ex);
                            }
                            break;

                        case "size":
                            try
                            {
                                // Uses the same invariant-culture long parsing as the disk sizes.
                                // A missing size becomes 0 below, which cannot be told apart from
                                // size="0".
                                size = long.Parse(reader.Value, CultureInfo.InvariantCulture);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_SizeAttribute_InvalidValue, ex);
                            }
                            break;

                        case "created":
                            try
                            {
                                created = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_CreatedAttribute_InvalidValue, ex);
                            }
                            break;

                        case "modified":
                            try
                            {
                                modified = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_ModifiedAttribute_InvalidValue, ex);
                            }
                            break;

                        case "accessed":
                            try
                            {
                                accessed = XmlConvert.ToDateTime(reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_AccessedAttribute_InvalidValue, ex);
                            }
                            break;

                        case "a":
                            try
                            {
                                a = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_AAttribute_InvalidValue, ex);
                            }
                            break;

                        case "h":
                            try
                            {
                                h = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_HAttribute_InvalidValue, ex);
                            }
                            break;

                        case "s":
                            try
                            {
                                s = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_SAttribute_InvalidValue, ex);
                            }
                            break;

                        case "r":
                            try
                            {
                                r = bool.Parse(reader.Value);
                            }
                            catch (Exception ex)
                            {
                                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_RAttribute_InvalidValue, ex);
                            }
                            break;
                    }

            // Checked after every attribute has been read, so a file element needs a name
            // attribute wherever it appears; an empty value still passes.
            if (name == null)
            {
                throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_FileElement_MissingNameAttribute);
            }

            // -- Elements --

            AzzImage image = null;

            if (!isEmptyElement)
                while (reader.Read())
                    if (reader.NodeType == XmlNodeType.Element)
                        switch (reader.Name)
                        {
                            case "image":
                                image = DeserializeImage(reader);
                                break;

                            default:
                                string message = string.Format(XmlSerializerResources.AzzDeserializer_Error_FileElement_InvalidChild, reader.Name);
                                throw new AzzSerializerException(message);
                        }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        if (reader.Name == "file")
                            break;

                        throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_FileElement_MissingCloseElement);
                    }

            return new AzzFile(name, description, image, broken,
                               !size.HasValue ? 0 : size.Value,
                               !created.HasValue ? DateTime.MinValue : created.Value,
                               !modified.HasValue ? DateTime.MinValue : modified.Value,
                               !accessed.HasValue ? DateTime.MinValue : accessed.Value,
                               a.HasValue && a.Value, h.HasValue && h.Value, s.HasValue && s.Value, r.HasValue && r.Value);
        }

        /// <summary>
        /// Entered on an image start tag. Returns null when there is no text content, so callers
        /// replace any earlier image with null in that case.
        /// </summary>
        private static AzzImage DeserializeImage(XmlReader reader)
        {
            bool isEmptyElement = reader.IsEmptyElement;

            // data stays null unless a Text node is seen. Only the fileName attribute is read;
            // other attributes are ignored.
            byte[] data = null;
            string fileName = null;

            if (reader.AttributeCount > 0)
                while (reader.MoveToNextAttribute())
                    switch (reader.Name)
                    {
                        case "fileName":
                            fileName = reader.Value;
                            break;
                    }

            // Each Text node is decoded separately and replaces the previous data; other node
            // kinds, including CDATA, are skipped. Line breaks inside the Base64 text are
            // accepted, because FromBase64String skips whitespace, while invalid Base64 throws
            // FormatException, which DeserializeInternal wraps.
            if (!isEmptyElement)
                while (reader.Read())
                    if (reader.NodeType == XmlNodeType.Text)
                        data = Convert.FromBase64String(reader.Value);
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        if (reader.Name == "image")
                            break;

                        throw new AzzSerializerException(XmlSerializerResources.AzzDeserializer_Error_ImageElement_MissingCloseElement);
                    }

            // An empty <image/>, or one with only a fileName attribute, yields null, so a fileName
            // without data is dropped.
            if (data == null)
                return null;

            return new AzzImage(data, fileName);
        }

        /// <summary>
        /// Called only by the Stream overload. Dropping comment and whitespace nodes means the
        /// loops above mostly see Element, EndElement and Text nodes.
        /// </summary>
        private static XmlReaderSettings CreateDefaultXmlReaderSettings()
        {
            return new XmlReaderSettings
                   {
                       IgnoreComments = true,
                       IgnoreWhitespace = true
                   };
        }
    }
}
