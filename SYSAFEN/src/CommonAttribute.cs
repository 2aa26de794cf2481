/*
 * Settings the client shares between its parts while it runs: how it was started, whether today
 * is a school day, whether data has been synchronised, the term week and period, and whether
 * upgrades install by themselves. Also the term-week count and a memory trim.
 */
using System;
using VelnoRo.LocalDB;
using VelnoRo.Model;

namespace SYSAFEN
{
    public static class CommonAttribute
    {
        public static STARTUP_TYPE_ENUM StartupType { get; set; } = STARTUP_TYPE_ENUM.STARTUP_Normal;
        public static bool ClassDay { get; set; } = true;
        public static bool IsSyncData { get; set; }
        public static int AnnualWeek { get; set; }
        public static int PeriodIndex { get; set; }
        /// <summary>The AutoUpgrade parameter that the install stores (1 when none is stored).</summary>
        public static bool AutoUpgrade
        {
            get { return new SystemParam().GetAutoUpgrade(null, null, new ParamSetService()) == 1; }
        }

        /// <summary>
        /// The term week of a date: startWeek in the calendar week (Monday to Sunday) of the term's
        /// start, one more each week after; 0 outside the term.
        /// </summary>
        public static int GetCurrentWeek(DateTime date, DateTime termStart, DateTime termEnd, int startWeek)
        {
            if (date.Date < termStart.Date || date.Date > termEnd.Date)
                return 0;
            DateTime firstMonday = termStart.Date.AddDays(-(((int)termStart.DayOfWeek + 6) % 7));
            return startWeek + (int)((date.Date - firstMonday).TotalDays / 7);
        }

        /// <summary>Collects unused memory now.</summary>
        public static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
