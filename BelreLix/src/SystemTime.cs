/*
 * The Win32 SYSTEMTIME layout (eight 16-bit fields in declared order), as the time zone structures
 * in PlayMedia.cs carry it for their change-over dates.
 */
using System.Runtime.InteropServices;

namespace BelreLix
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct SystemTime
    {
        internal ushort year;
        internal ushort month;
        internal ushort dayOfWeek;
        internal ushort day;
        internal ushort hour;
        internal ushort minute;
        internal ushort second;
        internal ushort milliseconds;
    }
}
