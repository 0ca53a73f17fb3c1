using System;
using System.Xml.XPath;
using SelvoTro.Calmedor.FileProviding;

namespace SelvoTro.Calmedor.Versioning
{
    /// <summary>
    /// Reads release information from a version document of the form
    /// &lt;applications&gt;&lt;application name="Calmedor" version="1.2.0.0" download="http://…"/&gt;&lt;/applications&gt;.
    /// </summary>
    public class XmlVersionInformationProvider : IVersionInformationProvider
    {
        private readonly IFileProvider fileProvider;

        public XmlVersionInformationProvider(IFileProvider fileProvider)
        {
            if (fileProvider == null)
                throw new ArgumentNullException("fileProvider");

            this.fileProvider = fileProvider;
        }

        /// <summary>
        /// Throws VersionInformationNotFoundException when the document names no such application,
        /// and the exceptions of Version.Parse and Uri when its version or download is missing or
        /// malformed.
        /// </summary>
        public VersionInformation GetVersionInformation(string applicationName)
        {
            XPathNavigator document = fileProvider.GetAsXPathDocument().CreateNavigator();

            foreach (XPathNavigator application in document.Select("/applications/application"))
            {
                if (application.GetAttribute("name", string.Empty) == applicationName)
                {
                    return new VersionInformation(
                        Version.Parse(application.GetAttribute("version", string.Empty)),
                        new Uri(application.GetAttribute("download", string.Empty)));
                }
            }

            throw new VersionInformationNotFoundException(applicationName);
        }
    }
}
