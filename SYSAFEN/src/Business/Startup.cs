/*
 * Brings the terminal to a usable state before anything else runs. InitConfig repairs or upgrades
 * the local SQLite database, loads the stored terminal record into the shared CurrentTerminalInfo,
 * logs any version change and probes the network. An empty terminal ID, or a nonzero InstallStatus
 * from the server, leads to the setup dialogs, after which the configuration is reloaded. Only
 * then is the hidden home form created and LAN monitoring and plugin installation started, so both
 * see the final settings. Any failed elevation or cancelled setup ends the process.
 */
using SYSAFEN.Business.Dto;
using SYSAFEN.Forms;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;

namespace SYSAFEN.Business
{
    /// <summary>
    /// 启动程序
    /// </summary>
    public class Startup : ApplicationContext
    {
        /// <summary>
        /// Kept as a field so the home form lives as long as this context. No MainForm is assigned,
        /// so the message loop does not end when a form closes.
        /// </summary>
        private frmHome fmHome;

        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="args">启动参数</param>
        public Startup(string[] args)
        {
            //初始化配置信息
            InitConfig();
            //判断终端是否已安装
            if (CurrentTerminalInfo.TerminalInfoID == null || CurrentTerminalInfo.TerminalInfoID == "")
            {///如果没有安装
                //1，以管理员提升运行
                AdministratorToRun();
                //2，安装
                Install();
            }
            //判断当前终端是否等待换出
            int status = InstallStatus();
            // Status 1 calls Install(false), which opens frmPosition(true). Status 2 calls
            // Install(true), which opens frmPosition(false). A company signature overrides both
            // with frmSet3.
            if (status != 0)
            {   //清空配置信息
                // The old identity is cleared before setup, so that InitConfig reads only the
                // record the new setup writes.
                CurrentTerminalInfo.Clear();
                //安装.
                Install(status == 2);
                //初始化配置信息
                InitConfig();
            }

            #region 隐藏

            // It is created and hidden only after setup and the reload, so it starts with the
            // final terminal settings.
            fmHome = new frmHome(this);
            fmHome.Hide();
            #endregion

            LANMonitor.Start();

            PlugsInstall pg = new PlugsInstall();
            pg.Start();
        }

        #region 初始化配置信息
        /// <summary>
        /// 初始化配置信息
        /// </summary>
        internal void InitConfig()
        {
            /*1，检查本地数据库*/
            SQLiteDBCheck();
            //1-1，获取终端配置信息
            GetTerminalInfo();
            //升级信息
            CheckVersion();

            // 云盘
            if (!string.IsNullOrEmpty(CurrentTerminalInfo.SchoolID))
                new CloudHttpClient().SyncServiceUrl(CurrentTerminalInfo.SchoolID);
            
            /*2，检测网络是否可以连通*/
            if (new MainHttpClient().IsConn())
                CommonMethod.WriteExecLog("Network connected");
            else
                CommonMethod.WriteExecLog("Network not connected");

        }
        #endregion

        #region 提权到管理员运行
        private void AdministratorToRun()
        {
            //检查管理员运行
            if (!new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
            {
                // UseShellExecute must be true for the "runas" verb to show the elevation prompt
                // for this same executable.
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.UseShellExecute = true;
                processStartInfo.WorkingDirectory = Environment.CurrentDirectory;
                processStartInfo.FileName = Application.ExecutablePath;
                processStartInfo.Verb = "runas";
                try
                {
                    Process.Start(processStartInfo);
                }
                catch
                {
                }
                // This runs whether or not the elevated copy started, because a declined prompt
                // throws and the empty catch swallows it. The non-elevated process therefore never
                // reaches Install.
                Environment.Exit(0);
            }
        }
        #endregion

        #region 获取配置信息
        /// <summary>
        /// 获取终端设置信息
        /// </summary>
        private void GetTerminalInfo() 
        {
            SQLiteHelper sh = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sh.GetSQLiteConnection();
            SQLiteService serv = new SQLiteService();
            ITerminalInfoService terv = new TerminalInfoService();
            ITerminalInfoExtendService tingv = new TerminalInfoExtendService();
            try
            {
                conn.Open();
                // If the table is missing or the stored ID is empty, nothing is set and
                // TerminalInfoID keeps its prior value. After a Clear, or on a new terminal, that
                // value is empty, which sends the constructor into the install path.
                if (serv.TableExists(sh, conn, "cc_terminal_info"))
                {
                    var ter =  terv.GetTerminalInfo(sh, conn);
                    if (ter.ID != null && ter.ID.Length > 0)
                    {
                        // The stored category and room type are plain integers cast straight to
                        // their enums.
                        CurrentTerminalInfo.SetTerminalInfo(ter.ID, ter.SchoolID, (ComputerTypeEnum)ter.Categroy, ter.ClassRoomID, ter.EmployeeID,
                            ter.Mac, ter.SchoolCode, (RoomTypeEnum)ter.RoomType);
                        CommonMethod.WriteExecLog("当前设备ID：" + ter.ID);
                        CurrentTerminalInfo.SetTerminalInfoExtend(tingv.GetTerminalInfoExtend(sh, conn,ter.ID));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so startup continues as if no record existed. The
                // finally block still closes the connection.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion

        #region  判断终端状态
        /// <summary>
        /// 安装状态返回0 ，换出状态返回1，额外状态返回2
        /// </summary>
        /// <returns></returns>
        private int InstallStatus()
        {
            // When the server is unreachable the result is 0, so an offline terminal keeps its
            // local configuration.
            if (new VelnoRo.ServerDB.MainHttpClient().IsConn())
            {
                #region 检查终端设备在服务器端存在否
                string id = CurrentTerminalInfo.TerminalInfoID;
                ITerminalService terv = new TerminalService(null);
                // The class-adjust check applies only to normal rooms. Other room types go
                // straight to the lookup by ID.
                if (CurrentTerminalInfo.RoomType == RoomTypeEnum.ClassRoom && !terv.IsExistClassAdjust(id))
                {
                    // 提示重新安装
                    return 1;
                }
                {
                    // This block is unconditional. It runs whenever the check above did not return
                    // 1. A null result counts as 0, and only an explicit failure gives 2.
                    BaseResult<TerminalInfo> result = terv.GetBrTerminalByID(id);
                    if (result != null && !result.IsSuccess)
                    {
                        return 2;
                    }
                }

                #endregion
            }

            return 0;
        }
        #endregion

        #region 安装
        /// <summary>
        /// 安装终端
        /// </summary>
        internal void Install(bool isExistClassAdjust = true)
        {
            var companySign = GetCompanySignature();
            Form fm = null;

            // The configured company name picks the setup form. Empty or missing means the generic
            // position form.
            if (string.IsNullOrEmpty(companySign))
            {
                fm = new frmPosition(!isExistClassAdjust);
                fm.ShowDialog();

            }
            else
            {
                fm = new frmSet3(companySign);
                fm.ShowDialog();
            }

            // Any result other than OK, including closing the dialog, ends the process, so startup
            // never continues with an unfinished install.
            if (fm.DialogResult != DialogResult.OK)
                Environment.Exit(0);
        }

        /// <summary>
        /// 获取本机所在的机构简称
        /// </summary>
        /// <returns></returns>
        private string GetCompanySignature()
        {
            return AppConfigHelper.Company;
        }
        #endregion

        #region 检查SQLite数据库方法
        /// <summary>
        /// 检查SQLite数据库是否正常，包括检测能否正常写入和是否需要更新数据库结构
        /// </summary>
        private void SQLiteDBCheck()
        {
            //数据库修复
            SQLiteRepair sqlrepair = new SQLiteRepair();
            // This runs before any read in InitConfig, so GetTerminalInfo always reads a checked
            // database.
            if (!sqlrepair.CheckDB())
            {
                //备份数据库
                string name = sqlrepair.BackUpDB();
                // An empty backup name means nothing was restored. The unhealthy database is left
                // in place and only logged.
                if (name.Length > 0)
                {
                    sqlrepair.ReplaceDB(name);
                }
                else
                {
                    CommonMethod.WriteExecLog("没有备份");
                }
            }
            //检查当前数据库结构是否需要更新，需要则自动更新
            SQLiteService dbservice = new SQLiteService();
            // The schema update runs after any repair or replacement, so it applies to whichever
            // file is now in use.
            if (dbservice.IsUpdateSql())
            {
                dbservice.UpdateSQL();
            }
        }
        #endregion

        #region 检查程序版本

        /// <summary>
        /// 检查程序是否升级，并写入升级记录
        /// </summary>
        private void CheckVersion()
        {
            if (CommonAttribute.StartupType == STARTUP_TYPE_ENUM.NAVICAT)
                return;
            try
            {
                var ter = CurrentTerminalInfo.TerminalInfoID;
                // On the first run InitConfig happens before setup, so there is no ID yet and no
                // record is written.
                if (string.IsNullOrEmpty(ter))
                    return;
                UpgradeRecordService ser = new UpgradeRecordService();
                var dbversion = ser.GetVersion(null, null, ter);
                var curversion = ApplicationInfo.AssemblyVersion.Replace(".", "");
                if (dbversion != curversion)
                {
                    UpgradeRecord up = new UpgradeRecord();
                    up.school_id = CurrentTerminalInfo.SchoolID;
                    up.terminalinfo_id = ter;
                    up.current_version = curversion;
                    up.status = 1;
                    up.message = "cover";
                    up.is_current = 1;
                    up.is_upload = 0;
                    up.create_date = DateConvert.DateTimeNow;
                    // Called before the insert, and the new record itself carries is_current = 1
                    // and is_upload = 0.
                    ser.UpgradeRecordCurrent(null, null);
                    ser.AddUpgradeRecord(null, null, up);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }

        #endregion
    }
}
