/*
 * One fixed drive as GetDiskListInfo (OneKeyGhost, OneKeyGhost2) lists it: the drive name with its
 * colon ("C:"), the free and total space in GiB, and whether it is the system drive.
 */
namespace BelreLix
{
    public class HardDiskPartition
    {
        public string PartitionName { get; set; }
        public double FreeSpace { get; set; }
        public double SumSpace { get; set; }
        public bool IsPrimary { get; set; }
    }
}
