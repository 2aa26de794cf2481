/*
 * Interprets the first command-line argument at startup. Some values only set
 * CommonAttribute.StartupType for later use; others do a one-off job and end the process with
 * Environment.Exit, returning a result through the exit code. OpenServices installs or starts the
 * Windows service, and DeleteTerminalInfo removes this device on the server before clearing its
 * local record. AgrHandle returns true whenever it returns at all, so an unrecognised argument
 * simply lets startup continue.
 */
using System;
using jallevik.MiniTool;
using VelnoRo;

namespace SYSAFEN
{
    /// <summary>
    /// 处理启动带的参数
    /// </summary>
    public class ReceivieParam
    {
        public bool AgrHandle(string[] agr)
        {
            bool IsContinue = true;
            // Only agr[0] chooses the case. agr[1] is read just by the two YiShuOneKey cases.
            switch (agr[0])
            {
                //关闭客户端
                case "SYSAFEN_Conn":
                    // Ends this process at once with exit code 1, so nothing after this case runs.
                    Environment.Exit(1);
                    break;

                // 开机自动启动参数
                case "-autostart":
                    CommonAttribute.StartupType = VelnoRo.Model.STARTUP_TYPE_ENUM.STARTUP_BOOT;
                    break;

                //重启启动
                case "start":
                    CommonAttribute.StartupType = VelnoRo.Model.STARTUP_TYPE_ENUM.STARTUP_RESTORE;
                    // Besides recording the STARTUP_RESTORE startup type, this path alone calls
                    // UpgradeManager.UpgradeCompleted.
                    new UpgradeManager().UpgradeCompleted();
                    break;

                //执行语句
                case "SYSAFEN_UpdateSql":
                    CommonAttribute.StartupType = VelnoRo.Model.STARTUP_TYPE_ENUM.SQLCMD;
                    break;

                //检查读权限
                case "SYSAFEN_ReadAccess":
                    // The exit code carries the result: 1 when CheckReadAccess returns true, 0
                    // otherwise.
                    Environment.Exit(RegistryHelper.CheckReadAccess() ? 1 : 0);
                    break;

                //打开服务
                case "为正常运行提供支持。请选择是(Y)":
                    // The case label is matched as a literal string. The exit code is 1 when
                    // OpenServices completes and 0 when it logged an exception.
                    Environment.Exit(OpenServices());
                    break;

                case "SYSAFEN_YiShuOneKeyBackUp":
                    // The second argument goes to the constructor. Startup continues afterwards,
                    // because the method still returns true.
                    BelreLix.OneKeyGhost2 yiShuOneKeyBackUp = new BelreLix.OneKeyGhost2(agr[1]);
                    yiShuOneKeyBackUp.OneKeyBackUp();
                    break;
                case "SYSAFEN_YiShuOneKeyRestore":
                    BelreLix.OneKeyGhost2 yiShuOneKeyRestore = new BelreLix.OneKeyGhost2(agr[1]);
                    yiShuOneKeyRestore.SystemRestore();
                    break;

                //卸载客户端
                case "-uninstall":
                    CommonMethod.WriteLogErr("准备卸载");
                    // Exit code 0 is returned after the removal attempt, whether or not the
                    // removal succeeded.
                    DeleteTerminalInfo();
                    Environment.Exit(0);
                    break;

                case "-restart":
                    CommonMethod.WriteExecLog("重启客户端成功");
                    break;
            }
            return IsContinue;
        }

        /// <summary>
        /// 打开服务
        /// </summary>
        private int OpenServices()
        {
            int _res = 0;
            try
            {
                string winName = SysDefault.ServiceName;
                // If the service is not installed, it is installed from the service executable in
                // the application directory. If it is installed but not started, it is re-enabled
                // and started.
                if (!WindowsHelper.ISWindowsServiceInstalled(winName))
                {
                    ProcessManager.ServiceInstall(ApplicationInfo.BaseDirectory + SysDefault.ServiceApp, winName, 0);
                }
                else if (!WindowsHelper.ISStart(winName))
                {
                    string winKey = "SYSTEM\\CurrentControlSet\\Services\\" + winName;
                    string value = RegistryHelper.GetKeyValue(winKey, "Start");
                    // Registry Start values 3 (manual) and 4 (disabled) become 2 (automatic), so
                    // the service can start now and at boot. Other values are left as they are.
                    if (value.Equals("4") || value.Equals("3"))
                        RegistryHelper.SetKeyValue(winKey, "Start", "2");
                    WindowsHelper.StartService(winName);
                }
                // Also 1 when the service is already installed and running, since nothing needed
                // doing.
                _res = 1;
            }
            catch (Exception er)
            {
                CommonMethod.WriteLogErr(er.Message);
            }
            return _res;
        }


        /// <summary>
        /// 删除当前设备 
        /// </summary>
        public void DeleteTerminalInfo()
        {
            VelnoRo.LocalDB.SQLiteHelper sqliteHelper = new VelnoRo.LocalDB.SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            VelnoRo.LocalDB.ITerminalInfoService terminalService = new VelnoRo.LocalDB.TerminalInfoService();
            try
            {
                conn.Open();
                VelnoRo.Model.TerminalInfo model = terminalService.GetTerminalInfo(sqliteHelper, conn);
                // Skipped when there is no local terminal record or it has no ID, leaving nothing
                // to delete.
                if (model != null && !string.IsNullOrEmpty(model.ID))
                {
                    int flag = new VelnoRo.ServerDB.Services.TerminalService(null).DeleteTerminalInfo(model.ID);
                    // The local record is cleared only after the server reports 1, so a failed
                    // server delete keeps the local registration.
                    if (flag == 1)
                    {
                        CommonMethod.WriteLogErr("设备删除成功！");
                        terminalService.ClearTerminalInfo(sqliteHelper, conn);
                    }
                    else
                    {
                        CommonMethod.WriteLogErr("设备删除失败：未知原因");
                    }
                }
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr("设备删除失败：" + err.Message);
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
