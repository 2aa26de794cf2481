/*
 * The client's instruction executor. HeartbeatTimer hands it one pending cc_instruction row a tick
 * (type, arguments, local id); Run passes the instruction to the class that already does that work
 * and writes the outcome into the row (is_exec 1, result_status 1 success / 2 failure, message),
 * which the next heartbeat reports to the server (Instruction/BatchUpdate, else
 * TerminalInstruction/BatchUpdate). Types 3,4,5,6,7,18 are the service's (BelreLix reads the same
 * row and writes its result into it), so they are left pending here. A type with code nowhere is
 * recorded as not carried out. Long work (speed test, upgrade check) runs off the tick; its row
 * stays pending meanwhile, and a later tick that picks it again does not start it a second time.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using SYSAFEN.Forms;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.Services;

namespace SYSAFEN
{
    public class InstructinManager
    {
        /// <summary>Local ids of instructions whose work is still under way off the tick.</summary>
        private static readonly HashSet<string> running = new HashSet<string>();

        private readonly frmHome _frmHome;

        public InstructinManager(frmHome fHome)
        {
            _frmHome = fHome;
        }

        public void Run(IInstructionService instructionService, SQLiteHelper helper, SQLiteConnection connection, int type, string args, string localId)
        {
            CommonMethod.WriteExecLog("执行指令 id：" + localId + " type：" + type + " args：" + args);
            if (Array.IndexOf(BelreLix.SYSAFENService.InstructionTypes, type) >= 0)
            {
                // The service carries it out from the shared database and writes the result into
                // the row; the heartbeat reports it once is_exec is 1.
                CommonMethod.WriteExecLog("指令由服务执行 id：" + localId);
                return;
            }
            lock (running)
            {
                if (running.Contains(localId))
                    return;
            }
            try
            {
                switch ((INSTRUCTIN_CONFIG)type)
                {
                    case INSTRUCTIN_CONFIG.INSTRUCTION_SCREENSHOT:
                        Screenshot(instructionService, helper, connection, localId);
                        break;
                    case INSTRUCTIN_CONFIG.INSTRUCTION_SPEEDTEST:
                        SpeedTest(instructionService, localId, args);
                        break;
                    case INSTRUCTIN_CONFIG.INSTRUCTION_UPGRADE:
                        Upgrade(instructionService, localId);
                        break;
                    case INSTRUCTIN_CONFIG.INSTRUCTION_MESSAGE:
                        Message(instructionService, helper, connection, localId, args);
                        break;
                    case INSTRUCTIN_CONFIG.INSTRUCTION_DATAUPDATE:
                        ThreadPool.QueueUserWorkItem(_frmHome.Initialized);
                        SetResult(instructionService, helper, connection, localId, true, "已开始同步数据");
                        break;
                    case INSTRUCTIN_CONFIG.INSTRUCTION_RELOAD:
                        int cleanedForReload = new ParamSetService().CleanCacheAll(helper, connection);
                        ThreadPool.QueueUserWorkItem(_frmHome.Initialized);
                        SetResult(instructionService, helper, connection, localId, true, "已清除同步日期" + cleanedForReload + "项，已开始重新同步数据");
                        break;
                    case INSTRUCTIN_CONFIG.INSTRUCTION_CLEANCACHE:
                        int cleaned = new ParamSetService().CleanCacheAll(helper, connection);
                        SetResult(instructionService, helper, connection, localId, true, "已清除同步日期" + cleaned + "项");
                        break;
                    default:
                        SetResult(instructionService, helper, connection, localId, false, "客户端没有执行该指令的代码，指令类型：" + type);
                        break;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("执行指令失败 id：" + localId + " " + ex.Message);
                SetResult(instructionService, helper, connection, localId, false, ex.GetType().Name + "：" + ex.Message);
            }
        }

        /// <summary>
        /// 截屏：保存为图片文件和 cc_screenshot_record（当前课程记录的截图，随上课记录上传）
        /// </summary>
        private void Screenshot(IInstructionService instructionService, SQLiteHelper helper, SQLiteConnection connection, string localId)
        {
            AttendClassInfo attend = CurrentTerminalInfo.AttendClassInfo;
            ScreenshotRecord record = new ScreenshotRecord
            {
                ID = Guid.NewGuid().ToString(),
                CourseRecordID = attend == null ? "" : attend.CourseRecordID,
                ScreenTime = DateConvert.DateTimeNow,
            };
            string folder = Path.Combine(AppConfigHelper.Location.Replace('\\', Path.DirectorySeparatorChar), "screenshot");
            Directory.CreateDirectory(folder);
            record.FileName = record.ID + ".jpg";
            record.Imageurl = Path.Combine(folder, record.FileName);
            using (Bitmap bitmap = ScreenCapture.CaptureScreen(DeviceHelper.GetDisplayInfo()))
            {
                bitmap.Save(record.Imageurl, ImageFormat.Jpeg);
            }
            new ScreenshotRecordService().AddScreenshotRecord(helper, connection, record);
            new UploadRecord().Start();
            SetResult(instructionService, helper, connection, localId, true, record.FileName);
        }

        /// <summary>
        /// 测速：TestSpeedClass 下载 cc_speed_test_url 的地址，结果经 UpdateSpeedTestResult 写入指令，
        /// 并以指令的备注（测速ID）经 SpeedTest/UpdateSpeedTestDetail 上报服务器
        /// </summary>
        private void SpeedTest(IInstructionService instructionService, string localId, string args)
        {
            TestSpeedClass test = new TestSpeedClass(localId, args);
            test.Completed += e =>
            {
                try
                {
                    if (!string.IsNullOrEmpty(e.SpeedTestID))
                    {
                        bool measured = e.Status == 0;
                        new SpeedTestDetailService(null).UpdateSpeedTestDetail(e.SpeedTestID, measured ? e.UploadSpeed : (decimal?)null,
                            measured ? e.DownloadSpeed : (decimal?)null, 1, e.Message ?? "", DateConvert.CurrentTime);
                    }
                    if (e.Status == 0 && instructionService.UpdateSpeedTestResult(null, null, e.UploadSpeed, e.DownloadSpeed) == 1)
                    {
                        cc_instruction done = instructionService.GetInstruction(null, null, localId);
                        SetResult(instructionService, null, null, localId, true, done == null ? null : done.result_message);
                    }
                    else
                    {
                        SetResult(instructionService, null, null, localId, false, e.Message ?? "测速结果未写入");
                    }
                }
                finally
                {
                    Done(localId);
                }
            };
            Start(localId);
            test.Start();
        }

        /// <summary>
        /// 升级：UpgradeManager 的在线检查（不论当天是否已有升级记录），结果为最新升级记录的状态和消息
        /// </summary>
        private void Upgrade(IInstructionService instructionService, string localId)
        {
            Start(localId);
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    bool isConn = new MainHttpClient().IsConn();
                    if (isConn)
                    {
                        new UpgradeManager().OnlineCheckUpgrade(CommonAttribute.AutoUpgrade);
                    }
                    // 状态 0 待升级、1 成功、2 失败
                    UpgradeRecord record = new UpgradeRecordService().GetNewUpgradeRecord(null, null);
                    string outcome = record == null ? "没有升级记录" : "升级记录：" + record.current_version + "，状态" + record.status + "，" + record.message;
                    SetResult(instructionService, null, null, localId, isConn && (record == null || record.status != 2), (isConn ? "" : "网络不通，") + outcome);
                }
                catch (Exception ex)
                {
                    SetResult(instructionService, null, null, localId, false, ex.Message);
                }
                finally
                {
                    Done(localId);
                }
            });
        }

        /// <summary>
        /// 消息：CCMessage/messageShow 取消息正文，在主界面线程上显示 frmNotice
        /// </summary>
        private void Message(IInstructionService instructionService, SQLiteHelper helper, SQLiteConnection connection, string localId, string msgId)
        {
            vMessage message = new MessageService(null).GetMessage(msgId);
            if (message == null || (message.title == null && message.content == null))
            {
                SetResult(instructionService, helper, connection, localId, false, "没有取到消息：" + msgId);
                return;
            }
            _frmHome.Invoke(new Action(() => new frmNotice(message.title, message.content, message.creater, "").Show()));
            SetResult(instructionService, helper, connection, localId, true, message.title);
        }

        /// <summary>
        /// 写指令执行结果：is_exec 1，result_status 1 成功、2 失败
        /// </summary>
        private static void SetResult(IInstructionService instructionService, SQLiteHelper helper, SQLiteConnection connection, string localId, bool success, string message)
        {
            cc_instruction instruction = instructionService.GetInstruction(helper, connection, localId);
            if (instruction == null)
                return;
            instruction.is_exec = 1;
            instruction.result_status = (int)(success ? InstructionEnum.执行成功 : InstructionEnum.发生错误);
            instruction.result_message = message;
            instruction.modify_date = DateConvert.DateTimeNow;
            instructionService.UpdateInstruction(helper, connection, instruction);
            CommonMethod.WriteExecLog("指令结果 id：" + localId + " " + instruction.result_status + " " + message);
        }

        private static void Start(string localId)
        {
            lock (running) running.Add(localId);
        }

        private static void Done(string localId)
        {
            lock (running) running.Remove(localId);
        }
    }
}
