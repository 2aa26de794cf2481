/*
 * Defines the key names under which each setting is stored in the local parameter table, alongside
 * the built-in defaults that SystemParam returns when a stored value is empty. Keys are matched as
 * exact strings, so the values here must stay identical to the names of rows already saved, or
 * existing settings stop being found. Most defaults are static readonly.
 */
namespace VelnoRo.LocalDB
{
    /// <summary>
    /// Every member is static; the empty constructor gives instances nothing to hold.
    /// </summary>
    public class BasicParam
    {
        public BasicParam()
        {
        }

        /// <summary>
        /// GetAutoUpgrade returns this value of 1 when no row is stored.
        /// </summary>
        public static readonly int AutoUpgrade = 1;
        public static readonly string AutoUpgrade_Field_Name = "AutoUpgrade";
        /// <summary>
        /// GetAutoShutdown returns this value of 1 for an unset row only when DisplayIcon is
        /// non-zero; otherwise it returns 0.
        /// </summary>
        public static readonly int AutoShutdown = 1;
        /// <summary>
        /// Key strings mix naming styles, such as "auto_shutdown" beside "AutoUpgrade"; each must
        /// be kept exactly as written.
        /// </summary>
        public static readonly string AutoShutdown_Field_Name = "auto_shutdown";
        public static string AccessKeyID = "YOUR_ACCESS_KEY_ID";
        public static readonly string AccessKeyID_Field_Name = "access_key_id";
        public static string AccessKeySecret = "YOUR_ACCESS_KEY_SECRET";
        public static readonly string AccessKeySecret_Field_Name = "access_key_secret";
        public static string AccessOssUrl = "http://storage.example/upload-img/";
        public static readonly string AccessOssUrl_Field_Name = "access_oss_url";
        public static readonly string AdminInfo_Field_Name = "AdminInfo";
        public static readonly string AliyunUrl_Field_Name = "AliyunUrl";
        public static readonly string SYSAFENPacketAPI_Field_Name = "SYSAFENPacketApi";
        public static readonly string SYSAFENSysUrl_Field_Name = "SYSAFENSysUrl";
        /// <summary>
        /// The key text differs from the field name: SetConfigVersion stores the version number
        /// under "SYSAFEN_Install".
        /// </summary>
        public static readonly string ConfigVersion_Field_Name = "SYSAFEN_Install";
        public static readonly string ContactUS_Field_Name = "contact_us";
        public static readonly string CustomMenu_Field_Name = "CustomMenu";
        public static readonly string CustomMenuSyncDate_Field_Name = "CustomMenuSyncDate";
        public static readonly string DisabledCourseSet_Field_Name = "DisabledCourseSet";
        public static readonly string DisplayIcon_Field_Name = "DisplayIcon";
        public static readonly string FixedCamera_Field_Name = "FixedCamera";
        public static readonly string FormLocation_Field_Name = "FormLocation";
        public static readonly string IsOpenFileWatcher_Field_Name = "IsOpenFileWatcher";
        public static readonly string OrayAppID_Field_Name = "OrayAppID";
        public static readonly string OrayAppKey_Field_Name = "OrayKey";
        public static readonly string RegisterInfo_Field_Name = "RegisterInfo";
        /// <summary>
        /// GetRegisterInfo returns this value of 0 when nothing is stored.
        /// </summary>
        public static readonly int RegisterInfo = 0;
        public static readonly string RequestInterval_Field_Name = "request_interval";
        /// <summary>
        /// Used only after both the stored value and a positive config-file value are absent.
        /// </summary>
        public static readonly int RequestInterval = 2;
        /// <summary>
        /// Returned by ScreenCount when the stored text is empty or not an integer.
        /// </summary>
        public static readonly int ScreenCount = 5;
        public static readonly string ScreenCount_Field_Name = "screen_count";
        /// <summary>
        /// Fallback for GetScreenHeight when no height is stored.
        /// </summary>
        public static readonly int ScreenHeight = 540;
        public static readonly string ScreenHeight_Field_Name = "screen_height";
        public static readonly int ScreenshotInterval = 5;
        public static readonly string ScreenshotInterval_Field_Name = "screenshot_interval";
        public static readonly int ScreenUploadType = 0;
        public static readonly string ScreenUploadType_Field_Name = "screen_upload_type";
        public static readonly int ServiceInterval = 2;
        public static readonly string ServiceInterval_Field_Name = "service_interval";
        public static readonly string ShutdownInterval_Field_Name = "shutdown_interval";
        public static readonly string ShutdownTime_Field_Name = "shutdown_time";
        /// <summary>
        /// Fallback for SysTimerInterval when the stored text is empty or non-numeric.
        /// </summary>
        public static readonly int SysTimerInterval = 60;
        public static readonly string SysTimerInterval_Field_Name = "systimer_interval";
        /// <summary>
        /// Unlike the other numeric defaults, this one is not readonly, so an assignment changes
        /// what GetWeekClassDay returns for an unset row.
        /// </summary>
        public static int WeekClassDay = 5;
        public static readonly string WeekClassDay_Field_Name = "WeekClassDay";
        public static readonly string WeChatQRCode_Field_Name = "WeChatQRCodeUrl";
        /// <summary>
        /// This row holds a single date as yyyy-MM-dd text, written by SetWeekendClasses and
        /// compared by GetWeekendClasses.
        /// </summary>
        public static readonly string WeekendClasses_Field_Name = "WeekendClasses";
        public static readonly string USBStatus_Field_Name = "USB_Status";
    }
}
