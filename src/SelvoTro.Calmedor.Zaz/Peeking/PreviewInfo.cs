using System.Drawing;

namespace SelvoTro.Calmedor.Zaz.Peeking
{
    /// <summary>
    /// What a peeker found in a file's contents.
    /// </summary>
    public class PreviewInfo
    {
        /// <summary>
        /// A small picture of the file's contents, or null.
        /// </summary>
        public Image Thumbnail { get; set; }
    }
}
