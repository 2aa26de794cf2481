/*
 * The program's clock. CurrentTime is the machine's time until the server time sync turns on
 * IsEnableSysTimer; from then on it is SysDate, which SystemTimer advances. The string forms are the
 * ones the local database and the server expect.
 */
using System;

namespace VelnoRo
{
    public class DateConvert
    {
        /// <summary>
        /// 是否使用服务器同步的时间
        /// </summary>
        public static bool IsEnableSysTimer { get; set; }

        /// <summary>
        /// 服务器同步的时间
        /// </summary>
        public static DateTime SysDate { get; set; }

        public static DateTime CurrentTime
        {
            get { return IsEnableSysTimer ? SysDate : DateTime.Now; }
        }

        public static string DateTimeNow
        {
            get { return ToDataTimeString(CurrentTime); }
        }

        public static string ShortDate()
        {
            return ShortDate(CurrentTime);
        }

        public static string ShortDate(DateTime date)
        {
            return date.ToString("yyyy-MM-dd");
        }

        public static string ToDataTimeString(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static int ToIntDate(DateTime date)
        {
            return Convert.ToInt32(date.ToString("yyyyMMdd"));
        }
    }
}
