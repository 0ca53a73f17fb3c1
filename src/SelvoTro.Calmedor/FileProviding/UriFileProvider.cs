using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.XPath;

namespace SelvoTro.Calmedor.FileProviding
{
    /// <summary>
    /// Reads the file at an http, https or file address; every call reads it again.
    /// </summary>
    public class UriFileProvider : IFileProvider
    {
        private readonly Uri uri;

        public UriFileProvider(Uri uri)
        {
            if (uri == null)
                throw new ArgumentNullException("uri");

            this.uri = uri;
        }

        public XPathDocument GetAsXPathDocument()
        {
            using (Stream stream = GetAsStream())
                return new XPathDocument(stream);
        }

        public XmlDocument GetAsXmlDocument()
        {
            var document = new XmlDocument();
            using (Stream stream = GetAsStream())
                document.Load(stream);
            return document;
        }

        /// <summary>
        /// Decoded as UTF-8 unless the bytes start with another encoding's byte order mark.
        /// </summary>
        public string GetAsText()
        {
            using (var reader = new StreamReader(GetAsStream()))
                return reader.ReadToEnd();
        }

        public byte[] GetAsBytes()
        {
            using (var client = new WebClient())
                return client.DownloadData(uri);
        }

        public Stream GetAsStream()
        {
            return new MemoryStream(GetAsBytes());
        }
    }
}
