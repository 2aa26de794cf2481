/*
 * Declares bindings to the kernel32 functions that read and change the system time zone, in both
 * the classic and the dynamic form. Each structure is passed by reference so the native call can
 * fill it in or read it in place.
 */
using System.Runtime.InteropServices;

namespace BelreLix
{
    /// <summary>
    /// The setters change a system-wide setting, and Windows requires the time zone privilege for
    /// that, which the LocalSystem account set in the installer holds. The getters return an int
    /// code from Windows instead of a success flag, so callers check them differently from the bool
    /// setters.
    /// </summary>
    class TimeZoneAPI
    {
        /// <summary>
        /// 获取当前时区信息
        /// </summary>
        /// <param name="lpTimeZoneInformation"> 当前时区信息</param>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetTimeZoneInformation(ref TimeZoneInformation lpTimeZoneInformation);

        /// <summary>
        /// 设置当前时区
        /// </summary>
        /// <param name="lpTimeZoneInformation">新时区信息</param>
        /// <returns>设置成功返回true</returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern bool SetTimeZoneInformation(ref TimeZoneInformation lpTimeZoneInformation);

        /// <summary>
        /// 获取当前动态时区信息
        /// </summary>
        /// <param name="lpDynamicTimeZoneInformation">当前时区信息</param>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetDynamicTimeZoneInformation(ref DynamicTimeZoneInformation lpDynamicTimeZoneInformation);

        /// <summary>
        /// 设置当动态时区
        /// </summary>
        /// <param name="lpDynamicTimeZoneInformation">新时区信息</param>
        /// <returns>设置成功返回true</returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern bool SetDynamicTimeZoneInformation(ref DynamicTimeZoneInformation lpDynamicTimeZoneInformation);
    }
}
