/*
 * Names the properties of the WMI Win32_LogicalDisk class, one enum member each, spelled as the
 * property names, so a member's ToString() gives the matching property string.
 */
namespace SelvoTro.Calmedor.PhysicalDrives.WMI
{
    /// <summary>
    /// Members have no explicit values, so each takes its position from 0 (Access is 0,
    /// Availability 1). Inserting or reordering members shifts every numeric value after that
    /// point.
    /// </summary>
    public enum LogicalDiskInfoProperty
    {
        Access,
        Availability,
        BlockSize,
        Caption,
        Compressed,
        ConfigManagerErrorCode,
        ConfigManagerUserConfig,
        CreationClassName,
        Description,
        DeviceID,
        DriveType,
        ErrorCleared,
        ErrorDescription,
        ErrorMethodology,
        FileSystem,
        FreeSpace,
        InstallDate,
        LastErrorCode,
        MaximumComponentLength,
        MediaType,
        Name,
        NumberOfBlocks,
        PNPDeviceID,
        PowerManagementCapabilities,
        PowerManagementSupported,
        ProviderName,
        Purpose,
        QuotasDisabled,
        QuotasIncomplete,
        QuotasRebuilding,
        Size,
        Status,
        StatusInfo,
        SupportsDiskQuotas,
        SupportsFileBasedCompression,
        SystemCreationClassName,
        SystemName,
        VolumeDirty,
        VolumeName,
        VolumeSerialNumber
    }
}
