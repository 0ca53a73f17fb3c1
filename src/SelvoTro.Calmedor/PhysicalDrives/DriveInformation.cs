namespace SelvoTro.Calmedor.PhysicalDrives
{
    /// <summary>
    /// A drive offered for scanning, as System.IO and WMI see it.
    /// </summary>
    public class DriveInformation
    {
        public System.IO.DriveInfo DriveInfo { get; set; }

        public WMI.LogicalDiskInfo LogicalDiskInfo { get; set; }

        /// <summary>
        /// The drive name followed by the volume name in brackets, when there is one.
        /// </summary>
        public override string ToString()
        {
            string volumeName = LogicalDiskInfo != null ? LogicalDiskInfo.VolumeName : null;

            if (string.IsNullOrEmpty(volumeName))
                return DriveInfo.Name;

            return string.Format("{0} ({1})", DriveInfo.Name, volumeName);
        }
    }
}
