/*
 * Reads and writes client settings kept as name/value rows in a local SQLite parameter table, each
 * looked up by a key name from BasicParam. The static properties each build a fresh
 * ParamSetService and pass null for the helper and connection. The Get methods instead use the
 * helper, connection and service the caller supplies, so several reads can share them. An empty
 * stored value counts as unset and falls back to a BasicParam default, SysDefault or
 * AppConfigHelper. The Set methods update the row found by name or insert one when none exists,
 * returning 1 on success and 0 after logging an exception.
 */
namespace VelnoRo.LocalDB
{
    using System;

    /// <summary>
    /// Holds no fields of its own; every value comes from the database on each call, so repeated
    /// reads repeat the query and always see the latest saved value.
    /// </summary>
    public class SystemParam
    {
        public static string ContactUS
        {
            // An empty stored string is treated as unset and yields SysDefault.ContactUS, so
            // clearing the row restores the built-in contact text.
            get { string str = new ParamSetService().GetParamValueByName(null, null, BasicParam.ContactUS_Field_Name); if (str.Length > 0) { return str; } return SysDefault.ContactUS; }
        }

        public static int DisplayIcon
        {
            // A stored value is used only when it parses as an integer. Otherwise the default
            // depends on AppConfigHelper.Company: 1 when it is null or empty, 0 when it is set.
            // For example, a stored "abc" with an empty Company gives 1, and with a Company set
            // gives 0. A stored "0" is returned as 0 and does not reach the Company check.
            get { int result = 0; string str = new ParamSetService().GetParamValueByName(null, null, BasicParam.DisplayIcon_Field_Name); if ((str.Length > 0) && int.TryParse(str, out result)) { return result; } if (string.IsNullOrEmpty(AppConfigHelper.Company)) { return 1; } return 0; }
        }

        public static string FormLocation
        {
            // Returns the raw stored string with no default, so callers get an empty string when
            // no position has been saved.
            get { return new ParamSetService().GetParamValueByName(null, null, BasicParam.FormLocation_Field_Name); }
        }

        public static bool IsOpenFileWatcher
        {
            // Only the exact text "1" turns this on; "true", " 1", "2" or an empty value all give
            // false.
            get { string str = new ParamSetService().GetParamValueByName(null, null, BasicParam.IsOpenFileWatcher_Field_Name); if (((str.Length > 0) && (str == "1"))) { return true; } return false; }
        }

        public static string PacketApiUrl
        {
            // Strips one trailing slash so callers can append paths with their own leading slash:
            // "api/" becomes "api", but "api//" becomes "api/" because only one slash is removed.
            get { string value = new ParamSetService().GetParamValueByName(null, null, BasicParam.SYSAFENPacketAPI_Field_Name); if (!value.EndsWith("/")) { return value; } return value.Substring(0, value.Length - 1); }
        }

        public static int ScreenCount
        {
            // Empty or non-numeric text falls back to BasicParam.ScreenCount (5). A stored "0"
            // parses and is returned as 0, not replaced by the default.
            get { int result = 0; string str = new ParamSetService().GetParamValueByName(null, null, BasicParam.ScreenCount_Field_Name); if ((str.Length > 0) && int.TryParse(str, out result)) { return result; } return BasicParam.ScreenCount; }
        }

        public static int ScreenUploadType
        {
            // Same parse-or-default rule, with BasicParam.ScreenUploadType (0) as the fallback.
            get { int result = 0; string str = new ParamSetService().GetParamValueByName(null, null, BasicParam.ScreenUploadType_Field_Name); if ((str.Length > 0) && int.TryParse(str, out result)) { return result; } return BasicParam.ScreenUploadType; }
        }

        public static int SysTimerInterval
        {
            // Falls back to BasicParam.SysTimerInterval (60) when the stored text is empty or not
            // an integer.
            get { int result = 0; string str = new ParamSetService().GetParamValueByName(null, null, BasicParam.SysTimerInterval_Field_Name); if ((str.Length > 0) && int.TryParse(str, out result)) { return result; } return BasicParam.SysTimerInterval; }
        }

        public int GetAutoShutdown(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.AutoShutdown_Field_Name);
            // Unlike the static properties, this uses Convert.ToInt32, so a stored non-numeric
            // value throws FormatException to the caller instead of falling back to the default.
            if (str.Length > 0) { return Convert.ToInt32(str); }
            // When no value is stored, DisplayIcon is read through its own new ParamSetService
            // rather than the passed connection. If it evaluates to 0, auto shutdown defaults to
            // off (0); otherwise it defaults to BasicParam.AutoShutdown (1).
            if (DisplayIcon == 0) { return 0; }
            return BasicParam.AutoShutdown;
        }

        public int GetAutoUpgrade(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.AutoUpgrade_Field_Name);
            if (str.Length > 0) { return Convert.ToInt32(str); }
            // With no stored row, auto upgrade defaults to BasicParam.AutoUpgrade (1).
            return BasicParam.AutoUpgrade;
        }

        public string GetContactUS(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.ContactUS_Field_Name);
            if (str.Length > 0) { return str; }
            return SysDefault.ContactUS;
        }

        public string GetDisabledCourseSet(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.DisabledCourseSet_Field_Name);
            // Returned as stored, with no default; an unset key yields whatever the service
            // returns for a missing row.
            return str;
        }

        public string GetFixedCamera(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.FixedCamera_Field_Name);
            return str;
        }

        public string GetFormLocation(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.FormLocation_Field_Name);
            return str;
        }

        public int GetRegisterInfo(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.RegisterInfo_Field_Name);
            // Stored text goes through Convert.ToInt32, so it must be numeric; an empty value
            // gives BasicParam.RegisterInfo (0).
            if (str.Length > 0) { return Convert.ToInt32(str); }
            return BasicParam.RegisterInfo;
        }

        public int GetRequestInterval(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.RequestInterval_Field_Name);
            // Fallback order is the stored value, then the config file value, then
            // BasicParam.RequestInterval.
            if (str.Length > 0) { return Convert.ToInt32(str); }
            int num = 0;
            // TryParse leaves num at 0 on failure, so a missing or non-numeric config entry drops
            // through to the default. For example, config "0" or "x" gives 2, and config "10"
            // gives 10.
            int.TryParse(AppConfigHelper.RequestInterval, out num);
            if (num > 0) { return num; }
            return BasicParam.RequestInterval;
        }

        public int GetScreenHeight(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.ScreenHeight_Field_Name);
            if (str.Length > 0) { return Convert.ToInt32(str); }
            // Empty stored value gives BasicParam.ScreenHeight (540).
            return BasicParam.ScreenHeight;
        }

        public int GetScreenshotInterval(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.ScreenshotInterval_Field_Name);
            if (str.Length > 0) { return Convert.ToInt32(str); }
            // Empty stored value gives BasicParam.ScreenshotInterval (5).
            return BasicParam.ScreenshotInterval;
        }

        public string GetShutdownInterval(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.ShutdownInterval_Field_Name);
            return str;
        }

        public string GetShutdownTime(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            // This reverses the usual precedence: a non-empty AppConfigHelper.ShutdownTime is
            // returned without reading the database at all, and the stored value is used only when
            // the config entry is null or empty.
            string str = AppConfigHelper.ShutdownTime;
            if (!string.IsNullOrEmpty(str)) { return str; }
            str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.ShutdownTime_Field_Name);
            return str;
        }

        public int GetWeekClassDay(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.WeekClassDay_Field_Name);
            if (str.Length > 0) { return Convert.ToInt32(str); }
            // Empty stored value gives BasicParam.WeekClassDay, which is read at call time because
            // that field is not readonly.
            return BasicParam.WeekClassDay;
        }

        public string GetWeChatQRCode(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.WeChatQRCode_Field_Name);
            return str;
        }

        public bool GetWeekendClasses(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services, DateTime date)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.WeekendClasses_Field_Name);
            // Only one date is stored, and SetWeekendClasses overwrites it, so this is true only
            // for the most recently saved day. It is compared as yyyy-MM-dd text, so a date saved
            // as 2-digit months and days matches only that exact string.
            if (((str.Length > 0) && (str == date.ToString("yyyy-MM-dd")))) { return true; } return false;
        }

        public string GetUSBStatus(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services)
        {
            string str = services.GetParamValueByName(sqliteHelper, conn, BasicParam.USBStatus_Field_Name);
            return str;
        }

        /// <summary>
        /// Opens its own connection and closes it in finally, so the connection is released whether
        /// the write succeeds or throws.
        /// </summary>
        public int SetAutoUpgrade(int value)
        {
            int num = 0;
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection connection = helper.GetSQLiteConnection();
            IParamSetService service = new ParamSetService();
            try
            {
                connection.Open();
                // Looking up the row ID first lets a repeat call update the existing row instead
                // of adding a second row under the same name.
                string paramIDByName = service.GetParamIDByName(helper, connection, BasicParam.AutoUpgrade_Field_Name);
                if (paramIDByName.Length > 0) { service.SetParamSetByID(helper, connection, value.ToString(), paramIDByName); }
                else { service.AddParamSet(helper, connection, BasicParam.AutoUpgrade_Field_Name, value.ToString()); }
                // Reached only when the lookup and write both complete; any exception skips it,
                // leaving 0 as the result.
                num = 1;
            }
            catch (Exception exception)
            {
                // Only the exception message is logged; the caller learns of the failure solely
                // from the 0 return value.
                CommonMethod.WriteLogErr(exception.Message);
            }
            finally { connection.Close(); connection = null; }
            return num;
        }

        public int SetConfigVersion(int version)
        {
            int num = 0;
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection connection = helper.GetSQLiteConnection();
            IParamSetService service = new ParamSetService();
            try
            {
                connection.Open();
                // The version is stored under the key held in ConfigVersion_Field_Name, as the
                // decimal text of the integer.
                string paramIDByName = service.GetParamIDByName(helper, connection, BasicParam.ConfigVersion_Field_Name);
                if (paramIDByName.Length > 0) { service.SetParamSetByID(helper, connection, version.ToString(), paramIDByName); }
                else { service.AddParamSet(helper, connection, BasicParam.ConfigVersion_Field_Name, version.ToString()); }
                num = 1;
            }
            catch (Exception exception)
            {
                CommonMethod.WriteLogErr(exception.Message);
            }
            finally { connection.Close(); connection = null; }
            return num;
        }

        public int SetFormLocation(string location)
        {
            int num = 0;
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection connection = helper.GetSQLiteConnection();
            IParamSetService service = new ParamSetService();
            try
            {
                connection.Open();
                string paramIDByName = service.GetParamIDByName(helper, connection, BasicParam.FormLocation_Field_Name);
                // The location string is stored exactly as given; GetFormLocation and FormLocation
                // return it unchanged, so the reader must parse the same format the caller wrote.
                if (paramIDByName.Length > 0) { service.SetParamSetByID(helper, connection, location, paramIDByName); }
                else { service.AddParamSet(helper, connection, BasicParam.FormLocation_Field_Name, location); }
                num = 1;
            }
            catch (Exception exception)
            {
                CommonMethod.WriteLogErr(exception.Message);
            }
            finally { connection.Close(); connection = null; }
            return num;
        }

        public int SetWeekendClasses(DateTime date)
        {
            int num = 0;
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection connection = helper.GetSQLiteConnection();
            IParamSetService service = new ParamSetService();
            try
            {
                connection.Open();
                string paramIDByName = service.GetParamIDByName(helper, connection, BasicParam.WeekendClasses_Field_Name);
                // Must use the same yyyy-MM-dd format that GetWeekendClasses compares against, or
                // saved dates will never match.
                if (paramIDByName.Length > 0) { service.SetParamSetByID(helper, connection, date.ToString("yyyy-MM-dd"), paramIDByName); }
                else { service.AddParamSet(helper, connection, BasicParam.WeekendClasses_Field_Name, date.ToString("yyyy-MM-dd")); }
                num = 1;
            }
            catch (Exception exception)
            {
                CommonMethod.WriteLogErr(exception.Message);
            }
            finally { connection.Close(); connection = null; }
            return num;
        }

        /// <summary>
        /// Works on the caller's connection and never opens or closes it, leaving the connection's
        /// state to the caller; errors are logged and reported as 0.
        /// </summary>
        public int SetWeekendClasses(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services, DateTime date)
        {
            try
            {
                string paramIDByName = services.GetParamIDByName(sqliteHelper, conn, BasicParam.WeekendClasses_Field_Name);
                if (paramIDByName.Length > 0) { services.SetParamSetByID(sqliteHelper, conn, date.ToString("yyyy-MM-dd"), paramIDByName); }
                else { services.AddParamSet(sqliteHelper, conn, BasicParam.WeekendClasses_Field_Name, date.ToString("yyyy-MM-dd")); }
                return 1;
            }
            catch (Exception exception)
            {
                CommonMethod.WriteLogErr(exception.Message);
            }
            return 0;
        }
    }
}
