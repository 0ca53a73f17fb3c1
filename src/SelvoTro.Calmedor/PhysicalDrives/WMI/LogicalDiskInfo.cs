/*
 * Holds one snapshot of a Win32_LogicalDisk instance as plain .NET values. The constructor takes
 * every property, each as a nullable type or a reference, and stores it in a getter-only property,
 * so no property can be reassigned after construction. Nothing here queries WMI or converts
 * values: whoever builds the object passes them in already typed. DriveInformation pairs this
 * object with a System.IO.DriveInfo and reads VolumeName for its display text.
 */
using System;

namespace SelvoTro.Calmedor.PhysicalDrives.WMI
{
    /// <summary>
    /// The Win32_LogicalDisk properties of one logical disk; a property that was not read is null.
    /// </summary>
    public class LogicalDiskInfo
    {
        /// <summary>
        /// The parameters are in alphabetical order of the properties. Because they are positional,
        /// two of the same type, such as freeSpace and size, can be swapped without a compiler
        /// error.
        /// </summary>
        public LogicalDiskInfo(ushort? access,
                               ushort? availability,
                               ulong? blockSize,
                               string caption,
                               bool? compressed,
                               uint? configManagerErrorCode,
                               bool? configManagerUserConfig,
                               string creationClassName,
                               string description,
                               string deviceID,
                               uint? driveType,
                               bool? errorCleared,
                               string errorDescription,
                               string errorMethodology,
                               string fileSystem,
                               ulong? freeSpace,
                               DateTime? installDate,
                               uint? lastErrorCode,
                               uint? maximumComponentLength,
                               uint? mediaType,
                               string name,
                               ulong? numberOfBlocks,
                               string pnpDeviceID,
                               ushort[] powerManagementCapabilities,
                               bool? powerManagementSupported,
                               string providerName,
                               string purpose,
                               bool? quotasDisabled,
                               bool? quotasIncomplete,
                               bool? quotasRebuilding,
                               ulong? size,
                               string status,
                               ushort? statusInfo,
                               bool? supportsDiskQuotas,
                               bool? supportsFileBasedCompression,
                               string systemCreationClassName,
                               string systemName,
                               bool? volumeDirty,
                               string volumeName,
                               string volumeSerialNumber)
        {
            // Each parameter goes straight to its property with no check or conversion, so null
            // stays null and any value is kept exactly as given.
            Access = access;
            Availability = availability;
            BlockSize = blockSize;
            Caption = caption;
            Compressed = compressed;
            ConfigManagerErrorCode = configManagerErrorCode;
            ConfigManagerUserConfig = configManagerUserConfig;
            CreationClassName = creationClassName;
            Description = description;
            DeviceID = deviceID;
            DriveType = driveType;
            ErrorCleared = errorCleared;
            ErrorDescription = errorDescription;
            ErrorMethodology = errorMethodology;
            FileSystem = fileSystem;
            FreeSpace = freeSpace;
            InstallDate = installDate;
            LastErrorCode = lastErrorCode;
            MaximumComponentLength = maximumComponentLength;
            MediaType = mediaType;
            Name = name;
            NumberOfBlocks = numberOfBlocks;
            PNPDeviceID = pnpDeviceID;
            PowerManagementCapabilities = powerManagementCapabilities;
            PowerManagementSupported = powerManagementSupported;
            ProviderName = providerName;
            Purpose = purpose;
            QuotasDisabled = quotasDisabled;
            QuotasIncomplete = quotasIncomplete;
            QuotasRebuilding = quotasRebuilding;
            Size = size;
            Status = status;
            StatusInfo = statusInfo;
            SupportsDiskQuotas = supportsDiskQuotas;
            SupportsFileBasedCompression = supportsFileBasedCompression;
            SystemCreationClassName = systemCreationClassName;
            SystemName = systemName;
            VolumeDirty = volumeDirty;
            VolumeName = volumeName;
            VolumeSerialNumber = volumeSerialNumber;
        }

        /// <summary>
        /// Every property from here on is read-only and set once by the constructor.
        /// </summary>
        public ushort? Access { get; }

        public ushort? Availability { get; }

        public ulong? BlockSize { get; }

        public string Caption { get; }

        public bool? Compressed { get; }

        public uint? ConfigManagerErrorCode { get; }

        public bool? ConfigManagerUserConfig { get; }

        public string CreationClassName { get; }

        public string Description { get; }

        public string DeviceID { get; }

        /// <summary>
        /// Holds the raw numeric code; it is not mapped to System.IO.DriveType.
        /// </summary>
        public uint? DriveType { get; }

        public bool? ErrorCleared { get; }

        public string ErrorDescription { get; }

        public string ErrorMethodology { get; }

        public string FileSystem { get; }

        /// <summary>
        /// FreeSpace and Size are separate readings, and nothing here keeps FreeSpace at or below
        /// Size.
        /// </summary>
        public ulong? FreeSpace { get; }

        /// <summary>
        /// Already a DateTime; the constructor parses no WMI date strings.
        /// </summary>
        public DateTime? InstallDate { get; }

        public uint? LastErrorCode { get; }

        public uint? MaximumComponentLength { get; }

        public uint? MediaType { get; }

        public string Name { get; }

        public ulong? NumberOfBlocks { get; }

        public string PNPDeviceID { get; }

        /// <summary>
        /// The array is stored as passed, so later changes to it by the caller show through this
        /// property.
        /// </summary>
        public ushort[] PowerManagementCapabilities { get; }

        public bool? PowerManagementSupported { get; }

        public string ProviderName { get; }

        public string Purpose { get; }

        public bool? QuotasDisabled { get; }

        public bool? QuotasIncomplete { get; }

        public bool? QuotasRebuilding { get; }

        /// <summary>
        /// A used amount would be Size minus FreeSpace; for example, 500 and 120 give 380. It is
        /// meaningful only when both have a value.
        /// </summary>
        public ulong? Size { get; }

        public string Status { get; }

        public ushort? StatusInfo { get; }

        public bool? SupportsDiskQuotas { get; }

        public bool? SupportsFileBasedCompression { get; }

        public string SystemCreationClassName { get; }

        public string SystemName { get; }

        public bool? VolumeDirty { get; }

        /// <summary>
        /// DriveInformation.ToString shows this in brackets after the drive name. When it is null
        /// or empty, the name is shown alone.
        /// </summary>
        public string VolumeName { get; }

        /// <summary>
        /// Kept as text, as WMI returns it, not as a number.
        /// </summary>
        public string VolumeSerialNumber { get; }
    }
}
