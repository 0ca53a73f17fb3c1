using System;
using System.Drawing;
using System.IO;

namespace SelvoTro.Calmedor.Zaz.CatalogModel
{
    /// <summary>
    /// An image attached to a catalog item, kept as the bytes of its file.
    /// </summary>
    public class AzzImage
    {
        private readonly byte[] data;
        private readonly string fileName;

        /// <summary>
        /// The name of the file the image was taken from; can be null.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
        }

        public AzzImage(byte[] data, string fileName)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            this.data = data;
            this.fileName = fileName;
        }

        public string ToBase64String()
        {
            return Convert.ToBase64String(data);
        }

        public Image ToImage()
        {
            // The stream stays open for the image's lifetime, as Image.FromStream requires.
            return Image.FromStream(new MemoryStream(data));
        }
    }
}
