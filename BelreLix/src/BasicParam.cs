/*
 * Holds the service's built-in default settings together with the key text under which each
 * setting is kept in the parameter table. It also has enums that put names on the numeric codes
 * for computer type, room type, command result, custom commands and server commands. The defaults
 * are static fields read directly off the class, and all of them are readonly except the two cloud
 * key fields. Each *_Field_Name constant is the literal key, so renaming the C# field changes
 * nothing, but editing its string makes lookups target a different entry.
 */
using System.Data.SQLite;
using System.Management;
using Newtonsoft.Json.Linq;

namespace BelreLix
{
    public class BasicParam
    {
        //自动更新 默认设为开启状态
        public static readonly int AutoUpgrade = 1;
        //服务定时器时间
        public static readonly int ServiceInterval = 2;
        //系统定时器时间
        public static readonly int SysTimerInterval = 60;
        //请求服务端间隔 s
        public static readonly int RequestInterval = 60;
        //屏幕截图高度
        public static readonly int ScreenHeight = 360;
        //屏幕截图时间间隔 s
        public static readonly int ScreenshotInterval = 5;
        //屏幕截图次数
        public static readonly int ScreenCount = 5;
        //屏幕截图上传方式 0:告知服务器 1:阿里云
        public static readonly int ScreenUploadType = 0;
        //关机时间
        public static readonly string ShutdownTime = "18:00";
        //是否自动关机
        public static readonly int AutoShutdown = 1;
        //阿里云key
        public static string AccessKeyID = "YOUR_ACCESS_KEY_ID";
        /// <summary>
        /// These two fields lack readonly, so any code can overwrite them at run time, and every
        /// later reader of BasicParam then sees the new value instead of this initial one.
        /// </summary>
        public static string AccessKeySecret = "YOUR_ACCESS_KEY_SECRET";

        //系统参数表（t_param_set）column_name
        //是否自动更新
        public static readonly string AutoUpgrade_Field_Name = "AutoUpgrade";
        //联系人以及电话
        public static readonly string AdminInfo_Field_Name = "AdminInfo";
        //双休上下班方案
        public static readonly string WeekendClasses_Field_Name = "WeekendClasses";
        //当前BBT客户端版本号
        public static readonly string VersionNumber_Field_Name = "Version_Number";
        //配置版本号
        public static readonly string ConfigVersion_Field_Name = "SYSAFEN_Install";
        //USB状态
        public static readonly string USBStatus_Field_Name = "USB_Status";
        //服务定时器时间
        public static readonly string ServiceInterval_Field_Name = "service_interval";
        //系统定时器时间
        public static readonly string SysTimerInterval_Field_Name = "systimer_interval";
        //请求服务端间隔 s
        public static readonly string RequestInterval_Field_Name = "request_interval";
        //屏幕截图高度
        public static readonly string ScreenHeight_Field_Name = "screen_height";
        //屏幕截图时间间隔 s
        public static readonly string ScreenshotInterval_Field_Name = "screenshot_interval";
        //屏幕截图次数
        public static readonly string ScreenCount_Field_Name = "screen_count";
        //管理员联系方式
        public static readonly string ContactUS_Field_Name = "contact_us";
        //屏幕截图上传方式 0:告知服务器 1:阿里云
        public static readonly string ScreenUploadType_Field_Name = "screen_upload_type";
        //关机时间
        public static readonly string ShutdownTime_Field_Name = "shutdown_time";
        //是否自动关机
        public static readonly string AutoShutdown_Field_Name = "auto_shutdown";
        //阿里云key
        public static readonly string AccessKeyID_Field_Name = "access_key_id";
        public static readonly string AccessKeySecret_Field_Name = "access_key_secret";
        //微信二维码
        public static readonly string WeChatQRCode_Field_Name = "WeChatQRCodeUrl";
        //阿里云服务器地址
        public static readonly string AliyunUrl_Field_Name = "AliyunUrl";
        //SYSAFENPacketAPI
        public static readonly string SYSAFENPacketAPI_Field_Name = "SYSAFENPacketApi";
        //远程控制
        public static readonly string OrayAppID_Field_Name = "OrayAppID";
        /// <summary>
        /// The field is named OrayAppKey but its key text is OrayKey, just as
        /// ConfigVersion_Field_Name holds SYSAFEN_Install; lookups use the string, not the field name.
        /// </summary>
        public static readonly string OrayAppKey_Field_Name = "OrayKey";
        //是否为投影机电脑
        public static readonly string FixedCamera_Field_Name = "FixedCamera";
        public static readonly string DisabledCourseSet_Field_Name = "DisabledCourseSet";
        //是否开启文件监控
        public static readonly string IsOpenFileWatcher_Field_Name = "IsOpenFileWatcher";
    }

    //电脑类型 固定电脑 移动电脑 投屏电脑
    public enum ComputerTypeEnum
    {
        Fixed = 0,
        Move = 1,
        Camera = 2
    }

    //教室类型  0:普通教室 1:多功能教室  3:教学办公室  4:办公室
    public enum RoomTypeEnum
    {
        /// <summary>
        /// No member has the value 2: (RoomTypeEnum)2 still compiles and runs, but Enum.IsDefined
        /// returns false for it and ToString() yields "2".
        /// </summary>
        ClassRoom = 0,
        MultiFunctionRoom = 1,
        TeachingAndOffice = 3,
        Office = 4
    }

    //执行指令结果
    public enum InstructionEnum
    {
        /// <summary>
        /// The member names are the Chinese words themselves, so ToString() returns them; for
        /// example ((InstructionEnum)1).ToString() gives 执行成功.
        /// </summary>
        当前状态 = 0,
        执行成功 = 1,
        发生错误 = 2
    }

    //自定义指令
    public enum CUSTOM_COMMAND_ENUM
    {
        /// <summary>
        /// Values run from 130 to 136 with 133 unused, all above 42, the highest INSTRUCTIN_CONFIG
        /// value, so no number belongs to both enums.
        /// </summary>
        RdpRegister = 130,
        SetUSB = 131,
        OneKey = 132,
        SetInternetTime = 134,
        WakeOnLan = 135,
        Exit = 136
    }

    //指令
    public enum INSTRUCTIN_CONFIG
    {
        /// <summary>
        /// Every value is explicit, leaving gaps at 10–15, 26–31 and 38–41; reordering members
        /// changes nothing, but editing a number changes which integer maps to which command.
        /// </summary>
        INSTRUCTION_SHUTDOWN = 1,//关机
        INSTRUCTION_SCREENSHOT = 2,//截屏
        INSTRUCTION_SYSTEMRERESTORE = 3,//系统还原
        INSTRUCTION_SYSTEMBACKUP = 4,//系统备份
        INSTRUCTION_RDPCONTROL = 5,//RDP远程控制
        INSTRUCTION_USTORAGEUNUSE = 6,//USB存储器停用
        INSTRUCTION_USTORAGEUSE = 7,//USB存储器使用
        INSTRUCTION_MESSAGE = 8,//消息提示
        INSTRUCTION_REBOOT = 9,//重启
    
        INSTRUCTION_FILECOLLECT = 16,//文件收集(常规Windows文件收集)
        INSTRUCTION_DATACOLLECT = 17,//数据收集
        INSTRUCTION_UPDATETIME = 18,//更新时间
        INSTRUCTION_WOL = 19,//WOL唤醒
        INSTRUCTION_FILEDOWNLOAD = 20,//文件下载（常规Windows文件下载）
        INSTRUCTION_DATAUPDATE = 21,//数据下载
        INSTRUCTION_RESTART = 22,//应用程序重启
        INSTRUCTION_DELETEFILE = 23,//删除桌面文件
        INSTRUCTION_UPGRADE = 24,//更新SetupSYSAFEN
        INSTRUCTION_OPENFILE = 25,//打开文件

        INSTRUCTION_OPENSERVERFILE = 32,//打开公共文件
        INSTRUCTION_SPEEDTEST = 33,//测试网速
        INSTRUCTION_MULTIMEDIACONTROL = 34,//多媒体控制
        INSTRUCTION_GETPROCESS = 35,//获取当前运行程序
        INSTRUCTION_TEAMVIEWER = 36,//teamviewer
        INSTRUCTION_SUNFLOWER = 37,//向日葵

        INSTRUCTION_INSTALL = 42,//静默安装软件
    }
}
