/*
 * Declares one content source that can be read as an XPath document, an XML document, text, bytes
 * or a stream.
 */
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace SelvoTro.Calmedor.FileProviding
{
    public interface IFileProvider
    {
        XPathDocument GetAsXPathDocument();
        XmlDocument GetAsXmlDocument();

        string GetAsText();
        byte[] GetAsBytes();
        Stream GetAsStream();
    }
}
