/*
 * Reports this terminal's status to the server on a timer and keeps a per-day usage row in the
 * local SQLite database. Start reads the interval, starts the timer and writes the first usage row
 * at once. Each tick then sends the status packet, runs at most one pending local instruction, and
 * updates the usage row, in that order. A successful send also reports executed instructions back
 * and stores the first instruction the server returns, and a long gap since the last reconnect
 * re-runs the home form's initialisation. Every database step opens its own connection and closes
 * it in finally.
 */
using SYSAFEN.Forms;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.Services;
using jallevik.MiniTool;
using System;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Timers;

namespace SYSAFEN.Times
{
    /// <summary>
    /// 心跳定时器
    /// </summary>
    public class HeartbeatTimer
    {
        /// <summary>
        /// Created by Start and set back to null by Stop, so a second Stop call does nothing.
        /// </summary>
        System.Timers.Timer heartbeatTimer;
        /// <summary>
        /// Held for a whole tick so that ticks never overlap, because System.Timers.Timer raises
        /// Elapsed on the thread pool and can fire again before a slow tick ends.
        /// </summary>
        private object heartbeatTimerLock = new object();
        private SYSAFEN.Forms.frmHome _frmHome;
        /// <summary>
        /// Static, so it is shared by all instances; it starts at DateTime.MinValue, which makes
        /// the first qualifying tick count as more than 10 minutes old.
        /// </summary>
        private static DateTime _LoadingTime;

        public HeartbeatTimer(SYSAFEN.Forms.frmHome fHome)
        {
            this._frmHome = fHome;
        }

        /// <summary>
        /// Call once; calling Start again creates a second timer and drops the reference to the
        /// first.
        /// </summary>
        public void Start()
        {
            //心跳检测频率(秒)
            int requestInterval = getRequestInterval();

            // The interval is in seconds, so a value of 30 becomes 30000 ms.
            heartbeatTimer = new System.Timers.Timer();
            heartbeatTimer.Elapsed += new ElapsedEventHandler(HeartbeatTimer_Elapsed);
            heartbeatTimer.Interval = requestInterval * 1000;//间隔时间，单位为毫秒
            heartbeatTimer.Enabled = true;
            GC.KeepAlive(heartbeatTimer);

            // Writes today's row right away, before the first tick.
            SavePacket();
        }

        public void Stop()
        {
            if (heartbeatTimer != null)
            {
                heartbeatTimer.Enabled = false;
                // A new delegate for the same instance and method compares equal, so this removes
                // the handler added in Start.
                heartbeatTimer.Elapsed -= new ElapsedEventHandler(HeartbeatTimer_Elapsed);
                heartbeatTimer.Close();
                heartbeatTimer = null;
            }
        }

        private int getRequestInterval()
        {
            IParamSetService paramSetService = new ParamSetService();
            SystemParam systemParam = new SystemParam();
            try
            {
                // If this throws, the error is logged and the interval falls back to 2 seconds.
                return systemParam.GetRequestInterval(null, null, paramSetService);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return 2;
        }

        private void HeartbeatTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (heartbeatTimerLock)
            {
                // The result only reflects whether the server accepted the packet; instruction
                // handling inside SendToServer catches its own errors.
                bool result = SendToServer();
                ExecInstruction();
                SavePacket();
                // Reconnect runs only when the server answered and no data sync is in progress.
                // For example, if the last reconnect was 12 minutes ago, _LoadingTime is reset and
                // Initialized is queued; at 9 minutes nothing happens.
                if (result && !CommonAttribute.IsSyncData)
                {
                    if ((DateTime.Now - _LoadingTime).TotalMinutes > 10)
                    {
                        CommonMethod.WriteExecLog("Network Reconnect");
                        HeartbeatTimer._LoadingTime = DateTime.Now;
                        // Queued on the thread pool so the tick and its lock are not held while
                        // the form initialises.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(_frmHome.Initialized));
                    }
                }
            }
        }

        /// <summary>
        /// 保存数据包
        /// </summary>
        public void SavePacket()
        {
            // Keeps one row per calendar day and updates it on every call. The row records the
            // first and last heartbeat time, a count, and whether the machine was used during a
            // lesson.
            var SQLite = new SQLiteHelper();
            var connection = SQLite.GetSQLiteConnection();

            try
            {
                connection.Open();
                // Stays empty unless a lesson is in progress, and an empty value skips all usage
                // checks.
                var currentCourseRecordId = "";

                //上课中
                if (CurrentTerminalInfo.AttendClassInfo != null && CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus == ClassNodeStatus.上课)
                {
                    currentCourseRecordId = CurrentTerminalInfo.AttendClassInfo.CourseRecordID;
                }

                // The dashes are removed from the short date so the day becomes one integer key
                // that finds today's row.
                var intDate = Convert.ToInt32(DateConvert.ShortDate().Replace("-", ""));
                var service = new TerminalHeartbeatService();

                var terminalHeartbeat = service.GetTerminalHeartbeat(SQLite, connection, intDate);
                if (terminalHeartbeat == null)
                {
                    // New row for the day: the count starts at 0 and the start and end times are
                    // both now.
                    terminalHeartbeat = new TerminalHeartbeat();
                    terminalHeartbeat.ID = Guid.NewGuid().ToString();
                    terminalHeartbeat.IntDate = intDate;
                    terminalHeartbeat.StartTime = DateConvert.DateTimeNow;
                    terminalHeartbeat.EndTime = DateConvert.DateTimeNow;
                    terminalHeartbeat.HeartbeatNum = 0;

                    if (currentCourseRecordId.Length > 0)
                    {
                        IScreenshotRecordService screenService = new ScreenshotRecordService();
                        var screenshotCount = screenService.GetScreenshotCount(SQLite, connection, currentCourseRecordId, 0);
                        // Screenshots for the current lesson mark the machine as both enabled and
                        // used. Otherwise, any process record whose start and end differ marks it
                        // enabled but not used. If neither is found, both flags keep the model's
                        // defaults.
                        if (screenshotCount > 0)
                        {
                            terminalHeartbeat.Enabled = 1;
                            terminalHeartbeat.IsUsed = 1;
                        }
                        else
                        {
                            IProcessRecordService processService = new ProcessRecordService();
                            var list = processService.GetListByCourseRecordID(SQLite, connection, currentCourseRecordId).FindAll(p => p.start_date != p.end_date);
                            if (list.Count > 0)
                            {
                                terminalHeartbeat.Enabled = 1;
                                terminalHeartbeat.IsUsed = 0;
                            }
                        }
                    }
                    else
                    {
                        terminalHeartbeat.Enabled = 0;
                        terminalHeartbeat.IsUsed = 0;
                    }

                    // A new row is always stored with IsUpload 0.
                    terminalHeartbeat.IsUpload = 0;
                    service.Add(SQLite, connection, terminalHeartbeat);
                }
                else
                {
                    terminalHeartbeat.EndTime = DateConvert.DateTimeNow;
                    // Each later call moves EndTime forward and adds one, so after the first save
                    // and three ticks the count is 3.
                    terminalHeartbeat.HeartbeatNum = terminalHeartbeat.HeartbeatNum + 1;

                    // The checks run again only while IsUsed is still 0, so a row can move from
                    // enabled to used on a later tick but never goes back.
                    if (currentCourseRecordId.Length > 0 && terminalHeartbeat.IsUsed == 0)
                    {
                        IScreenshotRecordService screenService = new ScreenshotRecordService();
                        var screenshotCount = screenService.GetScreenshotCount(SQLite, connection, currentCourseRecordId, 0);
                        if (screenshotCount > 0)
                        {
                            terminalHeartbeat.Enabled = 1;
                            terminalHeartbeat.IsUsed = 1;
                        }
                        else
                        {
                            IProcessRecordService processService = new ProcessRecordService();
                            var list = processService.GetListByCourseRecordID(SQLite, connection, currentCourseRecordId).FindAll(p => p.start_date != p.end_date);
                            if (list.Count > 0)
                            {
                                terminalHeartbeat.Enabled = 1;
                                terminalHeartbeat.IsUsed = 0;
                            }
                        }
                    }

                    service.Update(SQLite, connection, terminalHeartbeat);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// The step counter is only there so the log shows how far the method got before an
        /// exception.
        /// </summary>
        public bool SendToServer()
        {
            var result = false;
            var step = 0;
            var packetInfo = GetPacketInfo();

            try
            {
                step = 1;
                var packetService = new CCPacketService();
                // The status is sent first; only a non-null reply with success set counts as
                // accepted.
                var ret = packetService.Save(packetInfo);
                if (ret != null && ret.success)
                {
                    result = true;
                    step = 2;
                    // Executed-instruction states are reported only after the server has accepted
                    // the packet.
                    UploadInstruction();
                    step = 3;
                    if (ret.result != null && ret.result.Count > 0)
                    {
                        // Only the first instruction in the reply is stored; any others in the
                        // list are ignored.
                        SaveInstruction(ret.result[0]);
                    }

                    step = 4;
                }

                step = 5;
                // Logged on both success and failure, but not when Save throws, because the catch
                // logs the step instead.
                CommonMethod.WriteExecLog("result：" + result.ToString() + " info：" + packetInfo.SchoolName + " " + packetInfo.ClassRoomName + " " + packetInfo.EmployeeName);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteExecLog(ex.Message + " step：" + step.ToString());
            }

            return result;
        }

        /// <summary>
        /// Builds the packet from the shared terminal state. If any step throws, the error is
        /// logged with the step number and the packet is returned as filled so far.
        /// </summary>
        private vPacketInfo GetPacketInfo()
        {
            var step = 0;
            var packetInfo = new vPacketInfo();
            try
            {
                packetInfo.SchoolID = CurrentTerminalInfo.SchoolID;
                packetInfo.TerminalID = CurrentTerminalInfo.TerminalInfoID;
                packetInfo.ClassRoomID = CurrentTerminalInfo.ClassRoomID;
                packetInfo.OnlineTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                packetInfo.Mac = CurrentTerminalInfo.Mac;

                step = 1;
                // Lesson fields are filled only during a lesson; otherwise they stay empty and the
                // fallbacks below apply.
                if (CurrentTerminalInfo.AttendClassInfo.ClassNodeStatus == ClassNodeStatus.上课)
                {
                    packetInfo.GradeID = CurrentTerminalInfo.AttendClassInfo.GradeID;
                    packetInfo.EmployeeID = CurrentTerminalInfo.AttendClassInfo.EmployeeID;
                    packetInfo.EmployeeName = CurrentTerminalInfo.AttendClassInfo.EmployeeName;
                    packetInfo.CourseID = CurrentTerminalInfo.AttendClassInfo.CourseID;
                    packetInfo.CourseName = CurrentTerminalInfo.AttendClassInfo.CourseName;
                    packetInfo.ClassAdjustID = CurrentTerminalInfo.AttendClassInfo.ClassAdjustID;
                    packetInfo.ClassAdjustName = CurrentTerminalInfo.AttendClassInfo.ClassName;
                    packetInfo.CourseIndex = CurrentTerminalInfo.AttendClassInfo.CourseIndex;
                }

                step = 2;
                if (CurrentTerminalInfo.TerminalInfoExtend != null)
                {
                    packetInfo.SchoolName = CurrentTerminalInfo.TerminalInfoExtend.SchoolName;
                    packetInfo.ClassRoomName = CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName;
                    packetInfo.Province = CurrentTerminalInfo.TerminalInfoExtend.Province;
                    packetInfo.City = CurrentTerminalInfo.TerminalInfoExtend.City;
                    packetInfo.County = CurrentTerminalInfo.TerminalInfoExtend.County;
                    // An office computer is identified by its employee's name, and any other
                    // computer by its classroom name.
                    if (CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move)
                    {
                        packetInfo.PlaceName = CurrentTerminalInfo.TerminalInfoExtend.EmployeeName;
                    }
                    else
                    {
                        packetInfo.PlaceName = CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName;
                    }

                    // Outside a lesson the class fields are still empty, so the classroom's own
                    // grade and class are used.
                    if (String.IsNullOrEmpty(packetInfo.ClassAdjustID))
                    {
                        packetInfo.GradeID = CurrentTerminalInfo.TerminalInfoExtend.GradeID;
                        packetInfo.ClassAdjustID = CurrentTerminalInfo.TerminalInfoExtend.ClassAdjustID;
                        packetInfo.ClassAdjustName = CurrentTerminalInfo.TerminalInfoExtend.ClassName;
                    }
                }

                step = 3;
                // An employee is filled in here only for office computers when no lesson supplied
                // one.
                if (String.IsNullOrEmpty(packetInfo.EmployeeID))
                {
                    if (CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move)
                    {
                        packetInfo.EmployeeID = CurrentTerminalInfo.EmployeeID;
                        if (CurrentTerminalInfo.TerminalInfoExtend != null)
                        {
                            packetInfo.EmployeeName = CurrentTerminalInfo.TerminalInfoExtend.EmployeeName;
                        }
                    }
                }
                step = 4;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteExecLog(ex.Message + " step：" + step.ToString());
            }

            return packetInfo;
        }

        /// <summary>
        /// 上传本地保存的指令执行状态
        /// </summary>
        private void UploadInstruction()
        {
            var SQLite = new SQLiteHelper();
            var connection = SQLite.GetSQLiteConnection();
            IInstructionService instructionService = new InstructionService();
            try
            {
                connection.Open();
                // When there are locally stored instruction records to report, the primary service
                // is tried first and the second service only if the first does not answer "1".
                var list = instructionService.GetInstructionByExec(SQLite, connection);
                if (list.Count > 0)
                {
                    ICCPacketService c = new CCPacketService();
                    if (c.UpdateTerminalInstructionState(list) == "1")
                    {
                        // The IDs are passed on only after the server has confirmed with "1"; if
                        // both services fail, nothing changes locally and the same list is sent on
                        // the next successful heartbeat.
                        var ids = string.Join(",", list.Select(p => QuoteSqlLiteral(p.ID)));
                        instructionService.BatchInstructionByIDs(SQLite, connection, ids);
                    }
                    else if (new TerminalInsService(null).UpdateTerminalInstructionState(list) == "1")
                    {
                        var ids = string.Join(",", list.Select(p => QuoteSqlLiteral(p.ID)));
                        instructionService.BatchInstructionByIDs(SQLite, connection, ids);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteExecLog(ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any quote inside it, so abc becomes 'abc' and
        /// O'Neil becomes 'O''Neil'; the joined list reads 'a','b'.
        /// </summary>
        private static string QuoteSqlLiteral(object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// 保存服务器端返回的指令
        /// </summary>
        /// <param name="param"></param>
        private void SaveInstruction(vTerminalInstruction param)
        {
            var SQLite = new SQLiteHelper();
            var connection = SQLite.GetSQLiteConnection();
            IInstructionService instructionService = new InstructionService();

            try
            {
                connection.Open();
                // The server's ID, Instruction and Remark fields become the local id, type and
                // arguments, and is_exec 0 stores the instruction as not yet executed.
                var ins = new cc_instruction();
                ins.instruction_id = param.ID;
                ins.instruction_type = param.Instruction;
                ins.instruction_args = param.Remark;
                ins.is_exec = 0;
                ins.create_date = DateConvert.DateTimeNow;
                instructionService.AddInstruction(SQLite, connection, ins);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteExecLog(ex.Message);
            }
            finally
            {
                connection.Close();
                connection = null;
            }
        }

        /// <summary>
        /// 执行本地没有执行过的指令
        /// </summary>
        private void ExecInstruction()
        {
            var SQLite = new SQLiteHelper();
            var connection = SQLite.GetSQLiteConnection();
            IInstructionService instructionService = new InstructionService();

            try
            {
                connection.Open();
                // At most one instruction is handled per tick, so a backlog of several is worked
                // off over several ticks.
                var model = instructionService.GetInsNoExec(SQLite, connection);
                if (model != null)
                {
                    //检查更新服务没有开启
                    if (!WindowsHelper.ISStart(SysDefault.ServiceName))
                    {
                        // Only these instruction types need the service started, and only when it
                        // is not already running. Starting it is queued on the thread pool so the
                        // instruction below runs without waiting.
                        if (model.instruction_type == 3 || model.instruction_type == 4 || model.instruction_type == 5 || model.instruction_type == 6 || model.instruction_type == 7 || model.instruction_type == 18)
                        {
                            //开启检查更新服务
                            ThreadPool.QueueUserWorkItem(new WaitCallback(OpenService));
                        }
                    }

                    // The open connection and the local record id are passed on, so the manager
                    // works with the same record; the connection is closed in finally after it
                    // returns.
                    new InstructinManager(_frmHome).Run(instructionService, SQLite, connection, model.instruction_type, model.instruction_args, model.id.ToString());
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteExecLog(ex.Message);
            }
            finally
            {
                connection.Close();
                connection = null;
            }
        }

        private void OpenService(object param)
        {
            CommonMethod.WriteExecLog("OpenService_Start");
            try
            {
                // Any exception here is swallowed; only the start and end entries reach the log.
                ProcessManager.ProcessStart(ApplicationInfo.AssemblyLocation, "为正常运行提供支持。请选择是(Y)", true, true);
            }
            catch { }
            finally
            {
                CommonMethod.WriteExecLog("OpenService_End");
            }
        }
    }
}
