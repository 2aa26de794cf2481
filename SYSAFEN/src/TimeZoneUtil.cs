/*
 * Names the computer's time zone as "<standard name>(<bias>)", the bias in minutes as Windows
 * keeps it (UTC = local time + bias), e.g. "China Standard Time(-480)". It reads the zone through
 * TimeZoneAPI; where kernel32 is missing (Mono on Linux) it reads TimeZoneInfo.Local instead, whose
 * names are the tz database's: Asia/Shanghai, the one zone the client accepts, is given its Windows
 * name.
 */
using System;
using BelreLix;

namespace SYSAFEN
{
    static class TimeZoneUtil
    {
        public static string GetLocalTimeZone()
        {
            try
            {
                TimeZoneInformation zone = new TimeZoneInformation();
                TimeZoneAPI.GetTimeZoneInformation(ref zone);
                return zone.standardName + "(" + zone.bias + ")";
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                TimeZoneInfo local = TimeZoneInfo.Local;
                string name = local.Id == "Asia/Shanghai" ? "China Standard Time" : local.StandardName;
                return name + "(" + (-(int)local.BaseUtcOffset.TotalMinutes) + ")";
            }
        }
    }
}
