/*
 * Returns one LogicalDiskInfo per logical drive of the local machine. On Windows NT platforms the
 * data comes from the WMI class Win32_LogicalDisk, and elsewhere from System.IO.DriveInfo. The
 * overload taking a property list builds a WQL SELECT from the enum names and reads only those
 * columns. The parameterless overload selects every column. Both keep each value boxed, then unbox
 * it into the nullable type the LogicalDiskInfo constructor expects, and ToDateTime parses
 * InstallDate from its CIM datetime text. IsWmiAvailable picks the path before any WMI object is
 * created, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Text;

namespace SelvoTro.Calmedor.PhysicalDrives.WMI
{
    /// <summary>
    /// Every call builds its own scope, query and searcher, so calls share nothing and each one
    /// queries WMI afresh instead of returning a cached snapshot.
    /// </summary>
    public static class WmiTools
    {
        /// <summary>
        /// Reads only the requested properties for every logical disk; any property not requested
        /// stays null in the returned LogicalDiskInfo. Where WMI is missing, the properties that
        /// DriveInfo knows are all filled instead.
        /// </summary>
        public static LogicalDiskInfo[] GetLogicalDiskInfo(params LogicalDiskInfoProperty[] props)
        {
            // The null check runs before the platform check, so a null array throws
            // ArgumentNullException even on a machine that would take the DriveInfo path and never
            // read props.
            if (props == null)
                throw new ArgumentNullException("props");
            // The fallback ignores props. A caller asking only for Size still gets Name, DeviceID,
            // DriveType and the other DriveInfo fields filled, and a requested property DriveInfo
            // lacks, such as SystemName, comes back null.
            if (!IsWmiAvailable)
                return GetLogicalDiskInfoFromDriveInfo();

            // The query is built from the enum names, so each LogicalDiskInfoProperty member must
            // spell a Win32_LogicalDisk property exactly or the WMI query fails when it runs.
            StringBuilder b = new StringBuilder();

            // Appending an enum value to a string calls Enum.ToString, so an integer cast to
            // LogicalDiskInfoProperty that matches no member is written as its number and becomes
            // a column name WMI does not know.
            b.Append("SELECT");
            // With an empty array the text becomes "SELECT FROM Win32_LogicalDisk", which has no
            // column list.
            if (props.Length > 0)
            {
                // Example: props of DeviceID and Size give "SELECT DeviceID, Size FROM
                // Win32_LogicalDisk".
                b.Append(" " + props[0]);
                // Starting at 1 puts the separator before every name but the first. With a single
                // property the loop body never runs and no comma is written.
                for (int i = 1; i < props.Length; i++)
                    b.Append(", " + props[i]);
            }

            // The leading space keeps the class clause apart from the last column name, or from
            // SELECT itself when props is empty.
            b.Append(" FROM Win32_LogicalDisk");

            // Both overloads query the local root\cimv2 namespace.
            ManagementScope s = new ManagementScope(@"\root\cimv2");
            // ObjectQuery defaults to the WQL language, which is the dialect the assembled SELECT
            // text is written in.
            ObjectQuery q = new ObjectQuery(b.ToString());

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
            // Get runs the query; a malformed query surfaces when the results are enumerated.
            ManagementObjectCollection moc = searcher.Get();

            // Count walks the result set once, so sizing the list costs an extra pass over the WMI
            // results.
            List<LogicalDiskInfo> list = new List<LogicalDiskInfo>(moc.Count);

            // Each ManagementObject is one logical disk, and the loop adds exactly one
            // LogicalDiskInfo per object, so the array order follows the order in which WMI yields
            // the disks.
            foreach (ManagementObject o in moc)
            {
                // Each value starts as null so that a property absent from props reaches the
                // constructor as null rather than as a default value.
                object Access = null;
                object Availability = null;
                object BlockSize = null;
                object Caption = null;
                object Compressed = null;
                object ConfigManagerErrorCode = null;
                object ConfigManagerUserConfig = null;
                object CreationClassName = null;
                object Description = null;
                object DeviceID = null;
                object DriveType = null;
                object ErrorCleared = null;
                object ErrorDescription = null;
                object ErrorMethodology = null;
                object FileSystem = null;
                object FreeSpace = null;
                // InstallDate is kept as raw text here and becomes a DateTime only when the
                // constructor arguments are built.
                object InstallDate = null;
                object LastErrorCode = null;
                object MaximumComponentLength = null;
                object MediaType = null;
                object Name = null;
                object NumberOfBlocks = null;
                object PNPDeviceID = null;
                // PowerManagementCapabilities is the only array-valued property in this set, so it
                // is later cast to ushort[] instead of to a nullable value type.
                object PowerManagementCapabilities = null;
                object PowerManagementSupported = null;
                object ProviderName = null;
                object Purpose = null;
                object QuotasDisabled = null;
                object QuotasIncomplete = null;
                object QuotasRebuilding = null;
                object Size = null;
                object Status = null;
                object StatusInfo = null;
                object SupportsDiskQuotas = null;
                object SupportsFileBasedCompression = null;
                object SystemCreationClassName = null;
                object SystemName = null;
                object VolumeDirty = null;
                object VolumeName = null;
                object VolumeSerialNumber = null;

                // A property listed twice in props is just read twice; the last read wins and the
                // result is the same.
                foreach (LogicalDiskInfoProperty p in props)
                {
                    // Reading a property that was not in the SELECT list throws, so each read is
                    // guarded by the matching enum value.
                    if (p == LogicalDiskInfoProperty.Access)
                    {
                        // The indexer string and the enum name written into the SELECT are two
                        // separate spellings of the same property. They must agree, or this read
                        // throws ManagementException.
                        Access = o["Access"];
                    }

                    // These are separate if statements, not else-if, so each requested property is
                    // compared against all 40 cases even after a match. Only the matching branch
                    // reads anything.
                    if (p == LogicalDiskInfoProperty.Availability)
                    {
                        Availability = o["Availability"];
                    }

                    if (p == LogicalDiskInfoProperty.BlockSize)
                    {
                        BlockSize = o["BlockSize"];
                    }

                    if (p == LogicalDiskInfoProperty.Caption)
                    {
                        Caption = o["Caption"];
                    }

                    if (p == LogicalDiskInfoProperty.Compressed)
                    {
                        Compressed = o["Compressed"];
                    }

                    if (p == LogicalDiskInfoProperty.ConfigManagerErrorCode)
                    {
                        ConfigManagerErrorCode = o["ConfigManagerErrorCode"];
                    }

                    if (p == LogicalDiskInfoProperty.ConfigManagerUserConfig)
                    {
                        ConfigManagerUserConfig = o["ConfigManagerUserConfig"];
                    }

                    if (p == LogicalDiskInfoProperty.CreationClassName)
                    {
                        CreationClassName = o["CreationClassName"];
                    }

                    if (p == LogicalDiskInfoProperty.Description)
                    {
                        Description = o["Description"];
                    }

                    if (p == LogicalDiskInfoProperty.DeviceID)
                    {
                        // On the WMI path DeviceID is the drive letter with a colon, such as C:.
                        DeviceID = o["DeviceID"];
                    }

                    if (p == LogicalDiskInfoProperty.DriveType)
                    {
                        DriveType = o["DriveType"];
                    }

                    if (p == LogicalDiskInfoProperty.ErrorCleared)
                    {
                        ErrorCleared = o["ErrorCleared"];
                    }

                    if (p == LogicalDiskInfoProperty.ErrorDescription)
                    {
                        ErrorDescription = o["ErrorDescription"];
                    }

                    if (p == LogicalDiskInfoProperty.ErrorMethodology)
                    {
                        ErrorMethodology = o["ErrorMethodology"];
                    }

                    if (p == LogicalDiskInfoProperty.FileSystem)
                    {
                        FileSystem = o["FileSystem"];
                    }

                    if (p == LogicalDiskInfoProperty.FreeSpace)
                    {
                        // FreeSpace and Size are byte counts, as are the TotalFreeSpace and
                        // TotalSize values the DriveInfo path stores in the same slots.
                        FreeSpace = o["FreeSpace"];
                    }

                    if (p == LogicalDiskInfoProperty.InstallDate)
                    {
                        InstallDate = o["InstallDate"];
                    }

                    if (p == LogicalDiskInfoProperty.LastErrorCode)
                    {
                        LastErrorCode = o["LastErrorCode"];
                    }

                    if (p == LogicalDiskInfoProperty.MaximumComponentLength)
                    {
                        MaximumComponentLength = o["MaximumComponentLength"];
                    }

                    if (p == LogicalDiskInfoProperty.MediaType)
                    {
                        MediaType = o["MediaType"];
                    }

                    if (p == LogicalDiskInfoProperty.Name)
                    {
                        Name = o["Name"];
                    }

                    if (p == LogicalDiskInfoProperty.NumberOfBlocks)
                    {
                        NumberOfBlocks = o["NumberOfBlocks"];
                    }

                    if (p == LogicalDiskInfoProperty.PNPDeviceID)
                    {
                        PNPDeviceID = o["PNPDeviceID"];
                    }

                    if (p == LogicalDiskInfoProperty.PowerManagementCapabilities)
                    {
                        // The boxed value is an array reference, so it is stored as is and cast to
                        // ushort[] later without any unboxing.
                        PowerManagementCapabilities = o["PowerManagementCapabilities"];
                    }

                    if (p == LogicalDiskInfoProperty.PowerManagementSupported)
                    {
                        PowerManagementSupported = o["PowerManagementSupported"];
                    }

                    if (p == LogicalDiskInfoProperty.ProviderName)
                    {
                        ProviderName = o["ProviderName"];
                    }

                    if (p == LogicalDiskInfoProperty.Purpose)
                    {
                        Purpose = o["Purpose"];
                    }

                    if (p == LogicalDiskInfoProperty.QuotasDisabled)
                    {
                        QuotasDisabled = o["QuotasDisabled"];
                    }

                    if (p == LogicalDiskInfoProperty.QuotasIncomplete)
                    {
                        QuotasIncomplete = o["QuotasIncomplete"];
                    }

                    if (p == LogicalDiskInfoProperty.QuotasRebuilding)
                    {
                        QuotasRebuilding = o["QuotasRebuilding"];
                    }

                    if (p == LogicalDiskInfoProperty.Size)
                    {
                        Size = o["Size"];
                    }

                    if (p == LogicalDiskInfoProperty.Status)
                    {
                        Status = o["Status"];
                    }

                    if (p == LogicalDiskInfoProperty.StatusInfo)
                    {
                        StatusInfo = o["StatusInfo"];
                    }

                    if (p == LogicalDiskInfoProperty.SupportsDiskQuotas)
                    {
                        SupportsDiskQuotas = o["SupportsDiskQuotas"];
                    }

                    if (p == LogicalDiskInfoProperty.SupportsFileBasedCompression)
                    {
                        SupportsFileBasedCompression = o["SupportsFileBasedCompression"];
                    }

                    if (p == LogicalDiskInfoProperty.SystemCreationClassName)
                    {
                        SystemCreationClassName = o["SystemCreationClassName"];
                    }

                    if (p == LogicalDiskInfoProperty.SystemName)
                    {
                        SystemName = o["SystemName"];
                    }

                    if (p == LogicalDiskInfoProperty.VolumeDirty)
                    {
                        VolumeDirty = o["VolumeDirty"];
                    }

                    if (p == LogicalDiskInfoProperty.VolumeName)
                    {
                        VolumeName = o["VolumeName"];
                    }

                    if (p == LogicalDiskInfoProperty.VolumeSerialNumber)
                    {
                        // This is the last of the 40 checks. A requested enum value that none of
                        // them matches is still in the SELECT, but it is never read and so stays
                        // null.
                        VolumeSerialNumber = o["VolumeSerialNumber"];
                    }
                }

                // WMI returns null for properties a drive does not report; the checks turn those
                // into null instead of failing on the unboxing cast.
                list.Add(new LogicalDiskInfo(
                    Access != null ? (ushort?)Access : null,
                    Availability != null ? (ushort?)Availability : null,
                    BlockSize != null ? (ulong?)BlockSize : null,
                    Caption != null ? (string)Caption : null,
                    Compressed != null ? (bool?)Compressed : null,
                    ConfigManagerErrorCode != null ? (uint?)ConfigManagerErrorCode : null,
                    ConfigManagerUserConfig != null ? (bool?)ConfigManagerUserConfig : null,
                    CreationClassName != null ? (string)CreationClassName : null,
                    Description != null ? (string)Description : null,
                    DeviceID != null ? (string)DeviceID : null,
                    DriveType != null ? (uint?)DriveType : null,
                    ErrorCleared != null ? (bool?)ErrorCleared : null,
                    ErrorDescription != null ? (string)ErrorDescription : null,
                    ErrorMethodology != null ? (string)ErrorMethodology : null,
                    FileSystem != null ? (string)FileSystem : null,
                    FreeSpace != null ? (ulong?)FreeSpace : null,
                    InstallDate != null ? (DateTime?)ToDateTime((string)InstallDate) : null,
                    LastErrorCode != null ? (uint?)LastErrorCode : null,
                    MaximumComponentLength != null ? (uint?)MaximumComponentLength : null,
                    MediaType != null ? (uint?)MediaType : null,
                    Name != null ? (string)Name : null,
                    NumberOfBlocks != null ? (ulong?)NumberOfBlocks : null,
                    PNPDeviceID != null ? (string)PNPDeviceID : null,
                    PowerManagementCapabilities != null ? (ushort[])PowerManagementCapabilities : null,
                    PowerManagementSupported != null ? (bool?)PowerManagementSupported : null,
                    ProviderName != null ? (string)ProviderName : null,
                    Purpose != null ? (string)Purpose : null,
                    QuotasDisabled != null ? (bool?)QuotasDisabled : null,
                    QuotasIncomplete != null ? (bool?)QuotasIncomplete : null,
                    QuotasRebuilding != null ? (bool?)QuotasRebuilding : null,
                    Size != null ? (ulong?)Size : null,
                    Status != null ? (string)Status : null,
                    StatusInfo != null ? (ushort?)StatusInfo : null,
                    SupportsDiskQuotas != null ? (bool?)SupportsDiskQuotas : null,
                    SupportsFileBasedCompression != null ? (bool?)SupportsFileBasedCompression : null,
                    SystemCreationClassName != null ? (string)SystemCreationClassName : null,
                    SystemName != null ? (string)SystemName : null,
                    VolumeDirty != null ? (bool?)VolumeDirty : null,
                    VolumeName != null ? (string)VolumeName : null,
                    VolumeSerialNumber != null ? (string)VolumeSerialNumber : null));
            }

            // ToArray copies the collected entries. A machine with no logical disks yields an
            // empty array, not null.
            return list.ToArray();
        }

        /// <summary>
        /// Reads every Win32_LogicalDisk property for every logical drive on the local machine, or,
        /// where WMI is missing, the properties that DriveInfo knows.
        /// </summary>
        public static LogicalDiskInfo[] GetLogicalDiskInfo()
        {
            // This is the same platform gate as the filtered overload, so on non-NT platforms both
            // overloads return identical DriveInfo data.
            if (!IsWmiAvailable)
                return GetLogicalDiskInfoFromDriveInfo();

            ManagementScope s = new ManagementScope(@"\root\cimv2");
            // The query text is fixed here, so unlike the filtered overload a spelling mismatch
            // can only come from the indexer names below.
            ObjectQuery q = new ObjectQuery("SELECT * FROM Win32_LogicalDisk");

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(s, q);
            ManagementObjectCollection moc = searcher.Get();

            List<LogicalDiskInfo> list = new List<LogicalDiskInfo>(moc.Count);

            // All properties are selected here, so indexing any of them is valid; unreported
            // values still come back null.
            foreach (ManagementObject o in moc)
            {
                // Reading a name that Win32_LogicalDisk does not define throws
                // ManagementException, so each of these 40 strings must match the class schema
                // exactly.
                object Access = o["Access"];
                object Availability = o["Availability"];
                object BlockSize = o["BlockSize"];
                object Caption = o["Caption"];
                object Compressed = o["Compressed"];
                object ConfigManagerErrorCode = o["ConfigManagerErrorCode"];
                object ConfigManagerUserConfig = o["ConfigManagerUserConfig"];
                object CreationClassName = o["CreationClassName"];
                object Description = o["Description"];
                object DeviceID = o["DeviceID"];
                object DriveType = o["DriveType"];
                object ErrorCleared = o["ErrorCleared"];
                object ErrorDescription = o["ErrorDescription"];
                object ErrorMethodology = o["ErrorMethodology"];
                object FileSystem = o["FileSystem"];
                object FreeSpace = o["FreeSpace"];
                // InstallDate arrives as CIM datetime text or as null. The string is parsed only
                // at the constructor call below.
                object InstallDate = o["InstallDate"];
                object LastErrorCode = o["LastErrorCode"];
                object MaximumComponentLength = o["MaximumComponentLength"];
                object MediaType = o["MediaType"];
                object Name = o["Name"];
                object NumberOfBlocks = o["NumberOfBlocks"];
                object PNPDeviceID = o["PNPDeviceID"];
                object PowerManagementCapabilities = o["PowerManagementCapabilities"];
                object PowerManagementSupported = o["PowerManagementSupported"];
                object ProviderName = o["ProviderName"];
                object Purpose = o["Purpose"];
                object QuotasDisabled = o["QuotasDisabled"];
                object QuotasIncomplete = o["QuotasIncomplete"];
                object QuotasRebuilding = o["QuotasRebuilding"];
                object Size = o["Size"];
                object Status = o["Status"];
                object StatusInfo = o["StatusInfo"];
                object SupportsDiskQuotas = o["SupportsDiskQuotas"];
                object SupportsFileBasedCompression = o["SupportsFileBasedCompression"];
                object SystemCreationClassName = o["SystemCreationClassName"];
                object SystemName = o["SystemName"];
                object VolumeDirty = o["VolumeDirty"];
                object VolumeName = o["VolumeName"];
                object VolumeSerialNumber = o["VolumeSerialNumber"];

                // The arguments are positional, and many neighbours share a type (string, bool?,
                // uint?), so a reordering would still compile but fill the wrong fields. The order
                // must follow the LogicalDiskInfo constructor. Each cast unboxes, so it must name
                // the exact type WMI boxes for that CIM property, such as ushort for uint16 and
                // ulong for uint64, or it throws InvalidCastException. An exception from
                // ToDateTime also ends the whole call, not just that drive's entry.
                list.Add(new LogicalDiskInfo(
                    Access != null ? (ushort?)Access : null,
                    Availability != null ? (ushort?)Availability : null,
                    BlockSize != null ? (ulong?)BlockSize : null,
                    Caption != null ? (string)Caption : null,
                    Compressed != null ? (bool?)Compressed : null,
                    ConfigManagerErrorCode != null ? (uint?)ConfigManagerErrorCode : null,
                    ConfigManagerUserConfig != null ? (bool?)ConfigManagerUserConfig : null,
                    CreationClassName != null ? (string)CreationClassName : null,
                    Description != null ? (string)Description : null,
                    DeviceID != null ? (string)DeviceID : null,
                    DriveType != null ? (uint?)DriveType : null,
                    ErrorCleared != null ? (bool?)ErrorCleared : null,
                    ErrorDescription != null ? (string)ErrorDescription : null,
                    ErrorMethodology != null ? (string)ErrorMethodology : null,
                    FileSystem != null ? (string)FileSystem : null,
                    FreeSpace != null ? (ulong?)FreeSpace : null,
                    InstallDate != null ? (DateTime?)ToDateTime((string)InstallDate) : null,
                    LastErrorCode != null ? (uint?)LastErrorCode : null,
                    MaximumComponentLength != null ? (uint?)MaximumComponentLength : null,
                    MediaType != null ? (uint?)MediaType : null,
                    Name != null ? (string)Name : null,
                    NumberOfBlocks != null ? (ulong?)NumberOfBlocks : null,
                    PNPDeviceID != null ? (string)PNPDeviceID : null,
                    PowerManagementCapabilities != null ? (ushort[])PowerManagementCapabilities : null,
                    PowerManagementSupported != null ? (bool?)PowerManagementSupported : null,
                    ProviderName != null ? (string)ProviderName : null,
                    Purpose != null ? (string)Purpose : null,
                    QuotasDisabled != null ? (bool?)QuotasDisabled : null,
                    QuotasIncomplete != null ? (bool?)QuotasIncomplete : null,
                    QuotasRebuilding != null ? (bool?)QuotasRebuilding : null,
                    Size != null ? (ulong?)Size : null,
                    Status != null ? (string)Status : null,
                    StatusInfo != null ? (ushort?)StatusInfo : null,
                    SupportsDiskQuotas != null ? (bool?)SupportsDiskQuotas : null,
                    SupportsFileBasedCompression != null ? (bool?)SupportsFileBasedCompression : null,
                    SystemCreationClassName != null ? (string)SystemCreationClassName : null,
                    SystemName != null ? (string)SystemName : null,
                    VolumeDirty != null ? (bool?)VolumeDirty : null,
                    VolumeName != null ? (string)VolumeName : null,
                    VolumeSerialNumber != null ? (string)VolumeSerialNumber : null));
            }

            // The array holds one entry per disk WMI returned, in the order it returned them, and
            // is empty when there are none.
            return list.ToArray();
        }

        /// <summary>
        /// WMI exists only on Windows; Mono's System.Management throws NotImplementedException.
        /// </summary>
        private static bool IsWmiAvailable
        {
            // Any platform value other than Win32NT, such as Unix, makes this false and sends both
            // public overloads to the DriveInfo path before any System.Management type is touched.
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        /// <summary>
        /// Builds one LogicalDiskInfo per DriveInfo drive, with Name, DeviceID, DriveType and, for a
        /// ready drive, VolumeName, FileSystem, Size and FreeSpace; the rest stays null.
        /// </summary>
        private static LogicalDiskInfo[] GetLogicalDiskInfoFromDriveInfo()
        {
            // GetDrives lists every logical drive, including drives that are not ready, so the
            // result can hold entries whose size and label fields are null.
            DriveInfo[] drives = DriveInfo.GetDrives();
            // The result array is sized up front and filled by index, so entry i always describes
            // drives[i] and the order follows GetDrives.
            LogicalDiskInfo[] list = new LogicalDiskInfo[drives.Length];

            // The loop has no early exit. A drive that is not ready still gets an entry, only with
            // fewer fields set.
            for (int i = 0; i < drives.Length; i++)
            {
                // DriveInfo.Name is the root directory, such as C:\ on Windows or / on Unix. It is
                // used for both DeviceID and Name, so its form differs from a WMI DeviceID like
                // C:.
                DriveInfo d = drives[i];
                // DriveFormat, TotalFreeSpace, TotalSize and VolumeLabel throw IOException on a
                // drive that is not ready, such as an empty optical drive, so IsReady is read once
                // and gates all four. The nine leading nulls fill Access through Description by
                // position, before the named arguments begin with deviceID.
                bool ready = d.IsReady;

                // System.IO.DriveType has the same numbers as the Win32 DriveType (0 Unknown to 6
                // Ram).
                list[i] = new LogicalDiskInfo(null, null, null, null, null, null, null, null, null,
                    deviceID: d.Name,
                    driveType: (uint)d.DriveType,
                    errorCleared: null,
                    errorDescription: null,
                    errorMethodology: null,
                    fileSystem: ready ? d.DriveFormat : null,
                    freeSpace: ready ? (ulong?)d.TotalFreeSpace : null,
                    installDate: null,
                    lastErrorCode: null,
                    maximumComponentLength: null,
                    mediaType: null,
                    name: d.Name,
                    numberOfBlocks: null,
                    pnpDeviceID: null,
                    powerManagementCapabilities: null,
                    powerManagementSupported: null,
                    providerName: null,
                    purpose: null,
                    quotasDisabled: null,
                    quotasIncomplete: null,
                    quotasRebuilding: null,
                    size: ready ? (ulong?)d.TotalSize : null,
                    status: null,
                    statusInfo: null,
                    supportsDiskQuotas: null,
                    supportsFileBasedCompression: null,
                    systemCreationClassName: null,
                    systemName: null,
                    volumeDirty: null,
                    volumeName: ready ? d.VolumeLabel : null,
                    volumeSerialNumber: null);
            }

            return list;
        }

        /// <summary>
        /// Converts a System.String object in CIM datetime format 
        /// to a System.DateTime object.
        /// </summary>
        /// <param name="dmtfDate">A System.String object in CIM
        /// datetime format.</param>
        /// <returns>
        /// Returns a System.DateTime object that represents the input
        /// parameter.
        /// </returns>
        private static DateTime ToDateTime(string dmtfDate)
        {
            // A field written as asterisks keeps its default: the current year, month 1, day 1, or
            // zero for the time parts.
            int year = DateTime.Now.Year;
            int month = 1;
            int day = 1;
            int hour = 0;
            int min = 0;
            int sec = 0;
            int millisec = 0;

            // Null, empty or any length other than 25 yields DateTime.MinValue rather than an
            // exception.
            if (String.IsNullOrEmpty(dmtfDate))
            {
                return DateTime.MinValue;
            }
            if (dmtfDate.Length != 25)
            {
                // The length check is the only format test. Any 25-character string is sliced at
                // the fixed offsets below whatever its layout.
                return DateTime.MinValue;
            }

            // The offsets follow the 25-character layout: year at 0 to 3, month 4 to 5, day 6 to
            // 7, hour 8 to 9, minute 10 to 11, second 12 to 13, a dot at 14, microseconds 15 to
            // 20, the offset sign at 21 and the offset minutes at 22 to 24.
            string sub = dmtfDate.Substring(0, 4);
            // A field counts as unspecified only when it is all asterisks. A partly starred field
            // such as 2*** reaches Int32.Parse and throws FormatException.
            if (("****") != sub)
            {
                // Non-numeric digits make Int32.Parse throw, and out-of-range values make the
                // DateTime constructor throw.
                year = Int32.Parse(sub);
            }
            sub = dmtfDate.Substring(4, 2);
            if (("**") != sub)
            {
                month = Int32.Parse(sub);
            }
            sub = dmtfDate.Substring(6, 2);
            if (("**") != sub)
            {
                day = Int32.Parse(sub);
            }
            sub = dmtfDate.Substring(8, 2);
            if (("**") != sub)
            {
                hour = Int32.Parse(sub);
            }
            sub = dmtfDate.Substring(10, 2);
            if (("**") != sub)
            {
                min = Int32.Parse(sub);
            }
            sub = dmtfDate.Substring(12, 2);
            if (("**") != sub)
            {
                sec = Int32.Parse(sub);
            }
            // Position 14 holds the dot; characters 15 to 17 are the first three of the six
            // microsecond digits, read as milliseconds.
            sub = dmtfDate.Substring(15, 3);
            // Only the first three of the six microsecond digits are compared. A field of 123***
            // therefore passes this check and parses as 123, while ****** keeps millisec at 0.
            if (("***") != sub)
            {
                // A microsecond field of 123456 gives 123 milliseconds. The remaining 456
                // microseconds are dropped, not rounded, so the result never carries
                // sub-millisecond ticks.
                millisec = Int32.Parse(sub);
            }

            // The UTC offset after character 21 is ignored, so the result has Kind Unspecified and
            // no offset adjustment.
            return new DateTime(year, month, day, hour, min, sec, millisec);
        }
    }
}
