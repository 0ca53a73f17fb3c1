/*
 * Declares the units a data size can be given in, from bytes up to gigabytes.
 */
namespace SelvoTro.Calmedor.Zaz.BinaryData
{
    public enum DataMeasurementUnit
    {
        Bytes,
        KiloBytes,
        MegaBytes,
        GigaBytes
    }
}
