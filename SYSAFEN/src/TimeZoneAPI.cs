/*
 * Declares the kernel32 functions that read and set the system time zone, in both the classic and
 * the dynamic form. Each function takes its structure by reference: the Get calls fill it and the
 * Set calls read it. The Set calls return false on failure.
 */
using System.Runtime.InteropServices;

namespace SYSAFEN
{
    class TimeZoneAPI
    {
        [DllImport("kernel32.dll", EntryPoint = "GetTimeZoneInformation", CharSet = CharSet.Auto)]
        public static extern int GetTimeZoneInformation(ref TimeZoneInformation lpTimeZoneInformation);

        [DllImport("kernel32.dll", EntryPoint = "SetTimeZoneInformation", CharSet = CharSet.Auto)]
        public static extern bool SetTimeZoneInformation(ref TimeZoneInformation lpTimeZoneInformation);

        [DllImport("kernel32.dll", EntryPoint = "GetDynamicTimeZoneInformation", CharSet = CharSet.Auto)]
        public static extern int GetDynamicTimeZoneInformation(ref DynamicTimeZoneInformation lpDynamicTimeZoneInformation);

        [DllImport("kernel32.dll", EntryPoint = "SetDynamicTimeZoneInformation", CharSet = CharSet.Auto)]
        public static extern bool SetDynamicTimeZoneInformation(ref DynamicTimeZoneInformation lpDynamicTimeZoneInformation);
    }
}
