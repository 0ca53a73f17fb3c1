/*
 * Running totals of disks, directories and files written, shared by one run's serializers.
 */
namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    internal class SerializationStatistics
    {
        public long FilesCount;
        public long DirectoriesCount;
        public long DiskCount;
    }
}
