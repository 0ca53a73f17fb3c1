namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    /// <summary>
    /// Options that guides the catalog text serialization.
    /// </summary>
    internal class SerializationOptions
    {
        /// <summary>
        /// An indent string used for each sublevel indentation.
        /// Examples: "   ", "    ", "  ".
        /// </summary>
        public string IndentString { get; set; }

        /// <summary>
        /// Gets or sets the maximum depth to which the catalog should be serialized.
        /// 1 - only the directories at the disk level will be serialized.
        /// 0 - everything will be serialized.
        /// -1 - no directories or files will be serialized.
        /// </summary>
        public int MaxDepth { get; set; }

        /// <summary>
        /// The defaults are a four-space indent and unlimited depth.
        /// </summary>
        public SerializationOptions()
        {
            IndentString = "    ";
            MaxDepth = 0;
        }
    }
}
