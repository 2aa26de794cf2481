/*
 * The guardian service SYSAFENService. The client and the service meet only in the shared local
 * database (sysafen.db in the data folder that config.ini names): the client leaves an instruction
 * row in cc_instruction, and the service carries it out and writes the result into that row.
 * LoadData brings the database up to date (SQLiteService) and then starts a TimerService at the
 * service interval (cc_param_set service_interval, in seconds, default BasicParam.ServiceInterval).
 * Each tick takes the oldest pending instruction of each type the client hands over and passes it
 * to the class that does that work; a type with no code behind it is marked executed with a
 * failure message. ServiceInstall and ServiceUninstall run ProjectInstaller.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;

namespace BelreLix
{
    public class SYSAFENService : ServiceBase
    {
        /// <summary>
        /// 客户端交给服务执行的指令类型（HeartbeatTimer 先确保服务在运行）
        /// </summary>
        public static readonly int[] InstructionTypes =
        {
            (int)INSTRUCTIN_CONFIG.INSTRUCTION_SYSTEMRERESTORE,
            (int)INSTRUCTIN_CONFIG.INSTRUCTION_SYSTEMBACKUP,
            (int)INSTRUCTIN_CONFIG.INSTRUCTION_RDPCONTROL,
            (int)INSTRUCTIN_CONFIG.INSTRUCTION_USTORAGEUNUSE,
            (int)INSTRUCTIN_CONFIG.INSTRUCTION_USTORAGEUSE,
            (int)INSTRUCTIN_CONFIG.INSTRUCTION_UPDATETIME
        };

        private TimerService timer;

        public SYSAFENService()
        {
            ServiceName = SysDefault.ServiceName;
            CanStop = true;
        }

        #region 安装、卸载
        public static void ServiceInstall()
        {
            RunInstaller(false);
        }

        public static void ServiceUninstall()
        {
            RunInstaller(true);
        }

        private static void RunInstaller(bool uninstall)
        {
            try
            {
                using (TransactedInstaller installer = new TransactedInstaller())
                {
                    installer.Installers.Add(new ProjectInstaller());
                    installer.Context = new InstallContext(null, new[] { "/assemblypath=" + Assembly.GetExecutingAssembly().Location });
                    if (uninstall)
                        installer.Uninstall(null);
                    else
                        installer.Install(new Hashtable());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        #endregion

        protected override void OnStart(string[] args)
        {
            LoadData();
        }

        protected override void OnStop()
        {
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }
        }

        /// <summary>
        /// 更新数据库结构，然后按服务间隔定时执行待执行的指令
        /// </summary>
        public void LoadData()
        {
            int interval = BasicParam.ServiceInterval;
            SQLiteHelper sh = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sh.GetSQLiteConnection();
            try
            {
                conn.Open();
                SQLiteService sqliteService = new SQLiteService();
                sqliteService.UpdateTable(sh, conn);
                if (sqliteService.IsUpdateSql())
                {
                    sqliteService.UpdateSQL();
                }
                int seconds;
                string value = new ParamSetService().GetParamValueByName(sh, conn, BasicParam.ServiceInterval_Field_Name);
                if (int.TryParse(value, out seconds) && seconds > 0)
                {
                    interval = seconds;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            timer = new TimerService(ExecInstructions, null, interval * 1000);
            timer.Start();
        }

        /// <summary>
        /// 每种指令类型各执行一条待执行的指令
        /// </summary>
        public void ExecInstructions(object userdata)
        {
            IInstructionService instructionService = new InstructionService();
            foreach (int type in InstructionTypes)
            {
                try
                {
                    cc_instruction instruction = instructionService.GetInstructionByTypeID(null, null, type);
                    if (instruction != null)
                    {
                        ExecInstruction(instructionService, instruction);
                    }
                }
                catch (Exception ex)
                {
                    CommonMethod.WriteLogErr(ex.Message);
                }
            }
        }

        private void ExecInstruction(IInstructionService instructionService, cc_instruction instruction)
        {
            CommonMethod.WriteExecLog("执行指令 id：" + instruction.id + " type：" + instruction.instruction_type);
            string id = instruction.id.ToString();
            switch ((INSTRUCTIN_CONFIG)instruction.instruction_type)
            {
                case INSTRUCTIN_CONFIG.INSTRUCTION_SYSTEMBACKUP:
                    new OneKeyGhost(id).OneKeyBackUp();
                    break;
                case INSTRUCTIN_CONFIG.INSTRUCTION_SYSTEMRERESTORE:
                    // The image is where OneKeyGhost's backup left it, so the same tool restores it.
                    new OneKeyGhost(id).SystemRestore();
                    break;
                case INSTRUCTIN_CONFIG.INSTRUCTION_USTORAGEUNUSE:
                    SetResult(instructionService, instruction, RegistryHelper.SetUsbStor(false) == 1, "禁用USB存储失败");
                    break;
                case INSTRUCTIN_CONFIG.INSTRUCTION_USTORAGEUSE:
                    SetResult(instructionService, instruction, RegistryHelper.SetUsbStor(true) == 1, "启用USB存储失败");
                    break;
                case INSTRUCTIN_CONFIG.INSTRUCTION_UPDATETIME:
                    try
                    {
                        SetResult(instructionService, instruction, SetChinaTimeZone(), "设置时区失败");
                    }
                    catch (Exception ex)
                    {
                        SetResult(instructionService, instruction, false, ex.Message);
                    }
                    break;
                default:
                    SetResult(instructionService, instruction, false, "服务没有执行该指令的代码，指令类型：" + instruction.instruction_type);
                    break;
            }
        }

        /// <summary>
        /// 设置为客户端要求的时区：中国标准时间（UTC+8，无夏令时）
        /// </summary>
        private static bool SetChinaTimeZone()
        {
            DynamicTimeZoneInformation zone = new DynamicTimeZoneInformation();
            zone.bias = -480;
            zone.standardName = "China Standard Time";
            zone.daylightName = "China Daylight Time";
            zone.daylightBias = -60;
            zone.timeZoneKeyName = "China Standard Time";
            return TimeZoneAPI.SetDynamicTimeZoneInformation(ref zone);
        }

        /// <summary>
        /// 写指令执行结果：is_exec 1，result_status 1 成功、2 失败（失败时写信息）
        /// </summary>
        private static void SetResult(IInstructionService instructionService, cc_instruction instruction, bool success, string failMessage)
        {
            instruction.is_exec = 1;
            instruction.result_status = (int)(success ? InstructionEnum.执行成功 : InstructionEnum.发生错误);
            if (!success)
            {
                instruction.result_message = failMessage;
                CommonMethod.WriteLogErr(failMessage);
            }
            instruction.modify_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            instructionService.UpdateInstruction(null, null, instruction);
        }
    }
}
