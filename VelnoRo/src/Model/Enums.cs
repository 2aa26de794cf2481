namespace VelnoRo.Model
{
    /// <summary>
    /// 暂时只涉及到这两种请求方式，需要的话再增加
    /// </summary>
    public enum RequestTypeEnum
    {
        SYSAFEN,
        /// <summary>
        /// RMS上传的后台，数据服务器为这种格式
        /// </summary>
        Packet
    }

    /// <summary>
    /// 记录类型
    /// </summary>
    public enum RecordStatusEnum
    {
        /// <summary>
        /// 正常
        /// </summary>
        正常 = 0,
        /// <summary>
        /// 中途退出
        /// </summary>
        中途退出,
        /// <summary>
        /// 无效记录
        /// </summary>
        无效
    }
    public enum InstructionEnum
    {
        当前状态 = 0,
        执行成功 = 1,
        发生错误 = 2
    }

    public enum STARTUP_TYPE_ENUM
    {
        STARTUP_Normal = 0,
        STARTUP_BOOT,
        STARTUP_UPGRADE,
        STARTUP_RESTORE,
        SQLCMD,
        STANDALONE,
        NAVICAT,
        UDisk,
    }

    /// <summary>
    /// 指令类型枚举
    /// </summary>
    public enum INSTRUCTIN_CONFIG
    {
        /// <summary>
        /// 关机
        /// </summary>
        INSTRUCTION_SHUTDOWN = 1,
        INSTRUCTION_SCREENSHOT,
        INSTRUCTION_SYSTEMRERESTORE,
        INSTRUCTION_SYSTEMBACKUP,
        INSTRUCTION_RDPCONTROL,
        INSTRUCTION_USTORAGEUNUSE,
        INSTRUCTION_USTORAGEUSE,
        INSTRUCTION_MESSAGE,
        INSTRUCTION_REBOOT,
        INSTRUCTION_FILECOLLECT = 0x10,
        INSTRUCTION_DATACOLLECT,
        INSTRUCTION_UPDATETIME,
        INSTRUCTION_WOL,
        INSTRUCTION_FILEDOWNLOAD,
        INSTRUCTION_DATAUPDATE,
        INSTRUCTION_RESTART,
        INSTRUCTION_DELETEFILE,
        INSTRUCTION_UPGRADE,
        INSTRUCTION_OPENFILE,
        INSTRUCTION_OPENSERVERFILE = 0x20,
        INSTRUCTION_SPEEDTEST,
        INSTRUCTION_MULTIMEDIACONTROL,
        INSTRUCTION_GETPROCESS,
        INSTRUCTION_TEAMVIEWER,
        INSTRUCTION_SUNFLOWER,
        INSTRUCTION_RELOAD,
        INSTRUCTION_CLIENTINFO,
        INSTRUCTION_LOCK,
        INSTRUCTION_UNLOCK,
        INSTRUCTION_INSTALL,
        INSTRUCTION_CLEANCACHE = 0x2e
    }

    /// <summary>
    /// 安装装态
    /// </summary>
    public enum INSTALLFLAG_ENUM
    {
        Version1 = 1,
        Versuib2,
        Versuib3,
        Versuib4,
        Versuib5,
        Versuib6
    }

    /// <summary>
    /// 应用场合
    /// </summary>
    public enum RoomTypeEnum { ClassRoom, MultiFunctionRoom = 1, TeachingAndOffice = 3, Office }
}
