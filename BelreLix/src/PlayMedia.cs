/*
 * Gives the Win32 TIME_ZONE_INFORMATION and DYNAMIC_TIME_ZONE_INFORMATION layouts for native
 * calls, with fields in declared order and UTF-16 text. The dynamic form repeats the first seven
 * fields and then adds the key name and a flag.
 */
using System.Runtime.InteropServices;

namespace BelreLix
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct TimeZoneInformation
    {
        [MarshalAs(UnmanagedType.I4)]
        internal int bias;
        /// <summary>
        /// ByValTStr marshals a fixed 32-character buffer, so a longer name is cut to 31 characters
        /// plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        internal string standardName;
        internal SystemTime standardDate;
        [MarshalAs(UnmanagedType.I4)]
        internal int standardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        internal string daylightName;
        internal SystemTime daylightDate;
        [MarshalAs(UnmanagedType.I4)]
        internal int daylightBias;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct DynamicTimeZoneInformation
    {
        [MarshalAs(UnmanagedType.I4)]
        internal int bias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        internal string standardName;
        internal SystemTime standardDate;
        [MarshalAs(UnmanagedType.I4)]
        internal int standardBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        internal string daylightName;
        internal SystemTime daylightDate;
        [MarshalAs(UnmanagedType.I4)]
        internal int daylightBias;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        internal string timeZoneKeyName;
        /// <summary>
        /// UnmanagedType.Bool marshals this as a 4-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        internal bool dynamicDaylightTimeDisabled;
    }
}
