/*
 * The network speed NetTimer measures: the byte totals of its last tick and the speeds (KB per
 * second) worked out from them, read by SystemInfo for the machine-load snapshot.
 */
namespace SYSAFEN.Times
{
    public static class NetSpeed
    {
        public static long LastReived { get; set; }
        public static long LastSent { get; set; }
        public static double UploadSpeedKbps { get; set; }
        public static double DownloadSpeedKbps { get; set; }
    }
}
