/*
 * Tracks which processes run on the terminal during a lesson or an office session and stores
 * per-process usage in the local SQLite database. The constructor loads the allowed and blocked
 * lists once. Start or StartOffice then loads the records already saved for the current lesson or
 * office course. SaveOpenProcess or SaveOfficeProcess is called repeatedly to take a snapshot of
 * the running processes, updating records already held in memory and inserting new ones. New
 * records are added to the in-memory list, so the next snapshot updates them instead of inserting
 * them again. GetForegroundProcessName separately reports the program behind the active window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using VelnoRo;
using VelnoRo.Model;
using VelnoRo.LocalDB;
using System.Data.SQLite;
using System.Data;
namespace SYSAFEN
{
    /// <summary>
    /// 进程监视器
    /// </summary>
    public class ProcessWatcher
    {
        #region "声明变量"
        /// <summary>
        /// Records for the current lesson, matched by process_name. This is null until Start runs
        /// and again after Stop. When it is null, SaveOpenProcess starts from an empty list and
        /// inserts every running process as new.
        /// </summary>
        private List<ProcessRecord> _defaultList;   //上课时的进程记录
        private List<ProcessWhitelist> _whiteList;       //进程白名单
        private List<ProcessBlacklist> _blackList;       //进程黑名单
        /// <summary>
        /// Office-session counterpart of _defaultList. StartOffice fills it and SaveOfficeProcess
        /// grows it.
        /// </summary>
        private List<OfficeProcessRecord> _officeRecordList; //办公课软件使用信息
        #endregion
        #region "构造函数"
        /// <summary>
        /// Both lists are read only here, so later changes to them in the database are not seen by
        /// this instance.
        /// </summary>
        public ProcessWatcher()
        {
            _whiteList = WhiteList();
            _blackList = BlackList();
        }

        #endregion

        #region "方法"

        /// <summary>
        /// 开始
        /// </summary>
        public void Start()
        {
            // Must run before SaveOpenProcess, so that processes already recorded for this lesson
            // are updated rather than inserted a second time.
            _defaultList = GetDefaultList();
        }


        public void Stop()
        {
            _defaultList = null;
        }

        /// <summary>
        /// 获取当前前台窗口所属进程的名称
        /// </summary>
        /// <returns></returns>
        public string GetForegroundProcessName()
        {
            // Stays empty when there is no foreground window or when no running process has the
            // window's process id.
            string strTitle = "";
            IntPtr hParentWnd = User32.GetForegroundWindow();
            if (hParentWnd != IntPtr.Zero)
            {
                int pid = 0;
                // Only the process id is used; the thread id that the call returns is discarded.
                User32.GetWindowThreadProcessId(hParentWnd, out pid);

                // The name is found by scanning every process on the machine for the matching id.
                Process[] arrProcess = Process.GetProcesses(Environment.MachineName);
                foreach (Process p in arrProcess)
                {
                    if (p.Id == pid)
                    {
                        strTitle = p.ProcessName;
                    }
                }

                // The client itself, the shell, a few fixed programs and any name containing
                // "desktop" in any letter case count as no foreground program and yield an empty
                // string. The other comparisons are exact and case-sensitive.
                if (strTitle.Equals(SysDefault.Application) || strTitle.Equals("explorer") || strTitle.Equals("kuaiqb") ||
                    strTitle.Equals("keyemain") || strTitle.Equals("kscreensaverapp") || strTitle.ToLower().Contains("desktop"))
                {
                    strTitle = "";
                }
            }
            return strTitle;
        }

        /// <summary>
        /// Returns the id of the first allowed-list entry whose process_name matches exactly.
        /// Returns an empty string when the list is null, empty or has no match.
        /// </summary>
        public string GetWhitelistIDByProcessName(string processName)
        {
            string result = string.Empty;
            if (_whiteList != null && _whiteList.Count > 0)
            {
                List<ProcessWhitelist> list = _whiteList.FindAll(p => p.process_name == processName);
                if (list.Count > 0)
                {
                    result = list[0].id;
                }
            }
            return result;
        }


        /// <summary>
        /// 保存
        /// </summary>
        public void SaveOpenProcess()
        {
            string courseRecordID = CurrentTerminalInfo.AttendClassInfo.CourseRecordID;
            // Without a lesson record id nothing is saved.
            if (string.IsNullOrEmpty(courseRecordID))
            {
                return;
            }

            // One name can appear several times in a snapshot, for example several instances of
            // the same program. These two lists make the loop count each name only once per
            // snapshot.
            List<ProcessRecord> lstInsert = new List<ProcessRecord>();
            List<ProcessRecord> lstUpdate = new List<ProcessRecord>();
            IProcessRecordService _service = new ProcessRecordService();
            string schoolID = CurrentTerminalInfo.SchoolID;
            courseRecordID = CurrentTerminalInfo.AttendClassInfo.CourseRecordID;

            ProcessRecord model = null;
            string currentTime = VelnoRo.DateConvert.DateTimeNow;
            SQLiteHelper helper = new SQLiteHelper();
            // One connection is opened once and shared by both batch calls, and it is closed in
            // finally even when a call fails.
            SQLiteConnection DBConnection = helper.GetSQLiteConnection();

            // Null lists are replaced by empty ones so the lookups below never meet null.
            if (_defaultList == null)
            {
                _defaultList = new List<ProcessRecord>();
            }
            if (_whiteList == null)
            {
                _whiteList = new List<ProcessWhitelist>();
            }
            if (_blackList == null)
            {
                _blackList = new List<ProcessBlacklist>();
            }

            try
            {
                DBConnection.Open();

                Process[] arrProcess = Process.GetProcesses(Environment.MachineName);

                string process_name = string.Empty;
                foreach (Process p in arrProcess)
                {
                    // A process that ends after the list was taken has no name left; skip it
                    // rather than lose the whole snapshot.
                    try { process_name = p.ProcessName; } catch (InvalidOperationException) { continue; }
                    // Names are cut to their first 50 characters, and all matching below uses the
                    // cut name. Two names that share the same first 50 characters therefore count
                    // as one process.
                    if (process_name.Length > 50)
                    {
                        process_name = process_name.Substring(0, 50);
                    }
                    // Processes on the blocked list are never recorded.
                    if (_blackList.Exists(pb => pb.process_name == process_name))
                    {
                        continue;
                    }
                    model = lstUpdate.Find(p1 => p1.process_name == process_name);
                    if (model == null)
                    {
                        model = lstInsert.Find(p1 => p1.process_name == process_name);
                        if (model == null)
                        {
                            // A record found in memory from an earlier snapshot is extended to
                            // now.
                            List<ProcessRecord> list = _defaultList.FindAll(p1 => p1.process_name == process_name);
                            if (list.Count > 0)
                            {
                                model = list[0];
                                // The gap since the last snapshot, capped at 1, is added to
                                // use_hours and the total is rounded to two places. For example,
                                // an end_date of 10:00:00 and a current time of 10:00:30 add 0.5,
                                // while a 3-minute gap adds only 1.
                                TimeSpan ts = Convert.ToDateTime(currentTime) - Convert.ToDateTime(model.end_date);
                                model.use_hours += ts.TotalMinutes > 1 ? 1 : ts.TotalMinutes;
                                model.use_hours = Math.Round(model.use_hours, 2, MidpointRounding.AwayFromZero);
                                model.end_date = currentTime;
                                lstUpdate.Add(model);
                            }
                            else
                            {
                                // whitelist_id stays empty for programs not on the allowed list;
                                // such programs are still recorded.
                                string whitelist_id = "";
                                List<ProcessWhitelist> lst = _whiteList.FindAll(p1 => p1.process_name == process_name);
                                if (lst.Count > 0)
                                {
                                    whitelist_id = lst[0].id;
                                }

                                model = new ProcessRecord();
                                model.id = Guid.NewGuid();
                                model.school_id = schoolID;
                                model.course_record_id = courseRecordID;
                                model.whitelist_id = whitelist_id;
                                model.process_name = process_name;
                                model.use_date = currentTime;
                                model.start_date = currentTime;
                                model.end_date = currentTime;
                                // A new record starts with use_hours 1, and its use, start and end
                                // dates are all set to the snapshot time.
                                model.use_hours = 1;
                                lstInsert.Add(model);

                                // Adding the record to the memory list makes the next snapshot
                                // take the update branch for this name.
                                _defaultList.Add(model);
                            }
                        }
                    }
                }
                // Inserts run before updates. Any exception is only logged, and records already
                // changed in memory keep their new values even if the write fails.
                if (lstInsert.Count > 0)
                {
                    _service.BatchInsert(helper, DBConnection, lstInsert);
                }
                if (lstUpdate.Count > 0)
                {
                    _service.BatchUpdate(helper, DBConnection, lstUpdate);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                DBConnection.Close();
            }
        }

        /// <summary>
        /// 开始
        /// </summary>
        public void StartOffice()
        {
            // Must run before SaveOfficeProcess, for the same reason Start precedes
            // SaveOpenProcess.
            _officeRecordList = GetOfficeProcessList();
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void SaveOfficeProcess()
        {
            // Without an office course id nothing is saved.
            if (string.IsNullOrEmpty(CurrentTerminalInfo.OfficeCourseID))
            {
                return;
            }

            List<OfficeProcessRecord> lstInsert = new List<OfficeProcessRecord>();
            List<OfficeProcessRecord> lstUpdate = new List<OfficeProcessRecord>();
            IOfficeProcessRecordService _service = new OfficeProcessRecordService();
            string schoolID = CurrentTerminalInfo.SchoolID;

            OfficeProcessRecord model = null;
            string currentTime = VelnoRo.DateConvert.DateTimeNow;
            // now is used only for use_date, formatted through DateConvert; start and end dates
            // use the currentTime string.
            DateTime now = VelnoRo.DateConvert.CurrentTime;
            SQLiteHelper helper = new SQLiteHelper();
            SQLiteConnection DBConnection = helper.GetSQLiteConnection();

            if (_officeRecordList == null)
            {
                _officeRecordList = new List<OfficeProcessRecord>();
            }
            if (_whiteList == null)
            {
                _whiteList = new List<ProcessWhitelist>();
            }
            if (_blackList == null)
            {
                _blackList = new List<ProcessBlacklist>();
            }

            //办公课相关
            string officeCourseID = CurrentTerminalInfo.OfficeCourseID;

            try
            {
                DBConnection.Open();

                Process[] arrProcess = Process.GetProcesses(Environment.MachineName);
                string whitelist_id = "";
                foreach (Process p in arrProcess)
                {
                    string process_name;
                    try { process_name = p.ProcessName; } catch (InvalidOperationException) { continue; }
                    if (process_name.Length > 50)
                    {
                        process_name = process_name.Substring(0, 50);
                    }
                    if (_blackList.Exists(pb => pb.process_name == process_name))
                    {
                        continue;
                    }

                    model = lstUpdate.Find(p1 => p1.process_name == process_name);
                    if (model == null)
                    {
                        model = lstInsert.Find(p1 => p1.process_name == process_name);
                        if (model == null)
                        {
                            // whitelist_id is recomputed for each new name, so an earlier match
                            // never carries over to an unlisted process.
                            List<ProcessWhitelist> lst = _whiteList.Where(p1 => p1.process_name == process_name).ToList();
                            if (lst.Count > 0)
                            {
                                whitelist_id = lst[0].id;
                            }
                            else
                            {
                                whitelist_id = "";
                            }

                            List<OfficeProcessRecord> list = _officeRecordList.FindAll(p1 => p1.process_name == process_name);
                            if (list.Count > 0)
                            {
                                model = list[0];
                                TimeSpan ts = Convert.ToDateTime(currentTime) - Convert.ToDateTime(model.end_date);
                                // A gap of more than 5 minutes since the record was last seen
                                // counts as a new use. Last end 10:00 and now 10:07 raises
                                // use_count by 1 and adds 1 to use_hours. A 3-minute gap also adds
                                // 1 to use_hours but leaves use_count unchanged.
                                if (ts.TotalMinutes > 5)
                                {
                                    model.use_count = model.use_count + 1;
                                }
                                model.use_hours += ts.TotalMinutes > 1 ? 1 : ts.TotalMinutes;
                                model.use_hours = Math.Round(model.use_hours, 2, MidpointRounding.AwayFromZero);
                                model.end_date = currentTime;
                                lstUpdate.Add(model);
                            }
                            else
                            {
                                // A new office record starts with one use and use_hours 1.
                                model = new OfficeProcessRecord()
                                {
                                    id = Guid.NewGuid(),
                                    school_id = schoolID,
                                    course_record_id = officeCourseID,
                                    whitelist_id = whitelist_id,
                                    use_date = DateConvert.ToDataTimeString(now),
                                    start_date = currentTime,
                                    end_date = currentTime,
                                    process_name = process_name,
                                    use_count = 1,
                                    use_hours = 1
                                };
                                lstInsert.Add(model);

                                _officeRecordList.Add(model);
                            }
                        }
                    }
                }
                if (lstInsert.Count > 0)
                {
                    _service.BatchInsert(helper, DBConnection, lstInsert);
                }
                if (lstUpdate.Count > 0)
                {
                    _service.BatchUpdate(helper, DBConnection, lstUpdate);
                }
            }
            catch (Exception ex)
            {
                VelnoRo.CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                DBConnection.Close();
            }
        }
        #endregion

        #region "私有函数"
        /// <summary>
        /// 获取终端白名单
        /// </summary>
        /// <returns></returns>
        private List<ProcessWhitelist> WhiteList()
        {
            IProcessWhitelistService _service = new ProcessWhitelistService();
            return _service.GetList(null, null);
        }

        /// <summary>
        /// 上课时,终端进程记录,,用于更新和新增的判断
        /// </summary>
        /// <returns></returns>
        private List<ProcessRecord> GetDefaultList()
        {
            List<ProcessRecord> list = new List<ProcessRecord>();
            // Returns an empty list when there is no lesson info or no lesson record id, so Start
            // always leaves a usable list.
            if (CurrentTerminalInfo.AttendClassInfo != null)
            {
                string courseRecordID = CurrentTerminalInfo.AttendClassInfo.CourseRecordID;
                if (!string.IsNullOrEmpty(courseRecordID))
                {
                    IProcessRecordService _service = new ProcessRecordService();
                    list = _service.GetListByCourseRecordID(null, null, courseRecordID);
                }
            }
            return list;
        }


        /// <summary>
        /// 终端进程黑名单
        /// </summary>
        /// <returns></returns>
        private List<ProcessBlacklist> BlackList()
        {
            IProcessBlacklistService _service = new ProcessBlacklistService();
            return _service.GetList(null, null);
        }

        /// <summary>
        /// 办公课时,使用的进程信息集合,用于新增和修改的判断
        /// </summary>
        /// <returns></returns>
        private List<OfficeProcessRecord> GetOfficeProcessList()
        {
            List<OfficeProcessRecord> list = new List<OfficeProcessRecord>();
            // Likewise returns an empty list when no office course id is set.
            if (!string.IsNullOrEmpty(CurrentTerminalInfo.OfficeCourseID))
            {
                IOfficeProcessRecordService _service = new OfficeProcessRecordService();
                list = _service.Get(null, null, CurrentTerminalInfo.OfficeCourseID);
            }
            return list;
        }
        #endregion
    }
}
