/*
 * Copies server data into the terminal's local SQLite tables and sends locally gathered records
 * back to the server. Each pull method reads a stored date parameter and returns early if the data
 * was already saved (today, or within ten minutes for class times). Otherwise it fetches
 * DataTables from the server services, then opens a local connection, clears the matching table,
 * bulk-saves the rows and records the new date. UpLoadData needs a token, opens one local
 * connection and passes it through a fixed sequence of upload and cleanup steps. All methods read
 * the terminal's identity, school and room from the shared CurrentTerminalInfo, so its
 * TerminalInfoExtend must be loaded before the course and class-time pulls run.
 */
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB;
using VelnoRo.ServerDB.IServices;
using VelnoRo.ServerDB.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace SYSAFEN
{
    /// <summary>
    /// 数据同步
    /// </summary>
    public class SyncData
    {
        #region 同步任务
        /// <summary>
        /// 获取终端扩展信息
        /// </summary>
        /// <param name="termID"></param>
        /// <returns></returns>
        public TerminalInfoExtend GetTerminalInfoExtend(string termID)
        {
            // The value stays null if the server call throws or returns nothing, so callers must
            // handle a null result.
            TerminalInfoExtend tie = null;
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            ITerminalInfoExtendService service = new TerminalInfoExtendService();
            ITerminalService api = new TerminalService(null);
            try
            {
                conn.Open();
                // The server is called while the local connection is already open; a null reply
                // leaves the locally stored extension data as it was.
                tie = api.GetTerminalInfoExtend(termID);
                if (tie != null)
                {
                    // The stored data is cleared before the add, so the fetched record replaces
                    // the old one instead of being added next to it.
                    service.ClearTerminalInfoExtend(sqliteHelper, conn);
                    service.AddTerminalInfoExtend(sqliteHelper, conn, tie);
                }
            }
            catch (Exception ex)
            {
                // If the server call succeeded but the local write failed, the fetched object is
                // still returned and the failure only appears in the error log.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return tie;
        }

        /// <summary>
        /// 上课时间
        /// </summary>
        public void GetClassTime()
        {
            // This is a ten-minute throttle, not a daily one: the stored value is a full date-time
            // written by SaveClassTime. For example, with a saved stamp of 08:00, a call at 08:05
            // gives 5 minutes and returns, while a call at 08:12 refetches.
            string updateDate = new ParamSetService().GetParamValueByName(null, null, "ClassTime_UpdateDate");
            if (!string.IsNullOrEmpty(updateDate))
            {
                if ((DateTime.Now - Convert.ToDateTime(updateDate)).TotalMinutes < 10)
                {
                    return;
                }
            }
            try
            {
                // This dereferences TerminalInfoExtend. If it has not been loaded, the
                // NullReferenceException is caught below and only logged.
                DataTable dtClassTime = new CourseViewService(null).GetClassTime(CurrentTerminalInfo.SchoolID, CurrentTerminalInfo.TerminalInfoExtend.AnnualID);
                SaveClassTime(dtClassTime);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        /// <summary>
        /// 保存上课时间
        /// </summary>
        /// <param name="dtClassTime"></param>
        void SaveClassTime(DataTable dtClassTime)
        {
            // A missing or empty table keeps the current local class times and skips the
            // timestamp, so the next call tries again.
            if (dtClassTime == null || dtClassTime.Columns.Count == 0 || dtClassTime.Rows.Count == 0)
            {
                return;
            }
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            IClassTimeService service = new ClassTimeService();
            try
            {
                conn.Open();
                service.ClearClassTime(sqliteHelper, conn);
                sqliteHelper.SaveDataTable(conn, dtClassTime, "cc_class_time");
                // The stamp is written only after the clear and save succeeded, and it holds the
                // time as well as the date because GetClassTime compares minutes.
                new ParamSetService().Save(null, null, "ClassTime_UpdateDate", DateConvert.ToDataTimeString(DateTime.Now));
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 系统参数
        /// </summary>
        public void GetSystemParam()
        {
            try
            {
                // There is no date guard here, so every call downloads and merges the full
                // parameter set again.
                DataTable dtParam = new ParameSetService(null).GetParameterSetBySchool(CurrentTerminalInfo.SchoolID);
                SaveParam(dtParam);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }

        /// <summary>
        /// 班级课程表
        /// </summary>
        public void GetClassCourse()
        {
            string updateDate = new ParamSetService().GetParamValueByName(null, null, "ClassCourse_UpdateDate");
            // Both sides come from DateConvert.ShortDate, so the two strings match only when the
            // last successful stamp was written today.
            if (!string.IsNullOrEmpty(updateDate) && updateDate == DateConvert.ShortDate()) { return; }
            // The tables start with no columns. If the fetch fails, the Save helpers see no
            // columns and keep the existing local data instead of clearing it.
            DataTable dtSchoolSchedule = new DataTable();
            DataTable dtClassCourse = new DataTable();
            DataTable dtApply = new DataTable();
            MainHttpClient api = new MainHttpClient();
            ICourseViewService service = new CourseViewService(api);
            IMultipurposeService apu = new MultipurposeService(api);
            try
            {
                string schoolID = CurrentTerminalInfo.SchoolID;
                string annualID = CurrentTerminalInfo.TerminalInfoExtend.AnnualID;
                string startDate = DateConvert.ShortDate(CurrentTerminalInfo.TerminalInfoExtend.StartDate);
                string endDate = DateConvert.ShortDate(CurrentTerminalInfo.TerminalInfoExtend.EndDate);

                dtSchoolSchedule = service.GetSchoolScheduleList(schoolID, startDate, endDate);
                // Multimedia rooms load their course list by classroom together with room
                // applications. Other rooms load theirs by class adjustment and employee, and
                // their dtApply stays empty.
                if (CurrentTerminalInfo.RoomType == RoomTypeEnum.MultiFunctionRoom)
                {
                    dtClassCourse = apu.GetMutiRoomClassCourse(schoolID, annualID, CurrentTerminalInfo.ClassRoomID);
                    dtApply = apu.GetApplyList(CurrentTerminalInfo.ClassRoomID);
                }
                else
                {
                    string classAdjustID = CurrentTerminalInfo.TerminalInfoExtend.ClassAdjustID;
                    dtClassCourse = service.GetCourseList(schoolID, annualID, classAdjustID, CurrentTerminalInfo.EmployeeID);
                }
            }
            catch (Exception ex)
            {
                // A fetch error does not stop the local phase. Tables filled before the failure
                // are still saved, and the others are skipped by their column checks.
                CommonMethod.WriteLogErr("服务器获取：" + ex.Message);
            }

            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                // All three tables share one open connection, and each helper decides for itself
                // whether to replace its table.
                SaveClassCourse(sqliteHelper, conn, dtClassCourse);
                SaveSchoolSchedule(sqliteHelper, conn, dtSchoolSchedule);
                // SaveApply checks only for null, so the empty apply table of a non-multimedia
                // room still clears the local application records.
                SaveApply(sqliteHelper, conn, dtApply);
                // The date is stamped only when class courses actually came back. An empty or
                // failed fetch leaves the stamp unchanged, so another attempt runs later the same
                // day.
                if (dtClassCourse != null && dtClassCourse.Rows.Count > 0)
                {
                    new ParamSetService().Save(null, null, "ClassCourse_UpdateDate", DateConvert.ShortDate());
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("本地处理：" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 进程列表
        /// </summary>
        public void GetProcessList()
        {
            string updateDate = new ParamSetService().GetParamValueByName(null, null, "ProcessList_UpdateDate");
            // The same once-a-day guard as the class course pull, keyed on its own parameter.
            if (!string.IsNullOrEmpty(updateDate) && updateDate == DateConvert.ShortDate()) { return; }
            DataTable dtProcessWhitelist = new DataTable();
            DataTable dtBlacklist = new DataTable();
            try
            {
                WhitelistService api = new WhitelistService(null);
                dtProcessWhitelist = api.GetProcessWhitelist();
                dtBlacklist = api.GetProcessBlacklist();
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("服务器获取：" + ex.Message);
            }
            // Unlike the class course pull, this phase always stamps the date, even when the fetch
            // failed and nothing was replaced. The lists are then not retried until the next day.
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                SaveProcessWhitelist(sqliteHelper, conn, dtProcessWhitelist);
                SaveProcessBlacklist(sqliteHelper, conn, dtBlacklist);
                // The stamp is reached only if both save helpers finished without throwing.
                new ParamSetService().Save(null, null, "ProcessList_UpdateDate", DateConvert.ShortDate());
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("本地处理：" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 学校课程
        /// </summary>
        /// <param name="param"></param>
        public void GetSchoolCourse(object param)
        {
            string updateDate = new ParamSetService().GetParamValueByName(null, null, "SchoolCourse_UpdateDate");
            // This is a once-a-day guard; the param argument is expected to carry the school ID.
            if (!string.IsNullOrEmpty(updateDate) && updateDate == DateConvert.ShortDate()) { return; }
            DataTable dtEmployee = new DataTable();
            DataTable dtCourse = new DataTable();
            try
            {
                // A null param throws here. The exception is logged and the local phase still runs
                // with column-less tables, which leaves local data alone but still stamps today's
                // date.
                string schoolID = param.ToString();
                CourseViewService api = new CourseViewService(null);
                dtEmployee = api.GetSchoolEmployeeList(schoolID);
                dtCourse = api.GetPublicCourseBySchool(schoolID);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("服务器获取：" + ex.Message);
            }

            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                // Employees and public courses are each replaced only when their fetched table has
                // columns. A table with columns but no rows empties the local table.
                SaveEmployee(sqliteHelper, conn, dtEmployee);
                SavePublicCourse(sqliteHelper, conn, dtCourse);
                new ParamSetService().Save(null, null, "SchoolCourse_UpdateDate", DateConvert.ShortDate());
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("获取学校课程：" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 学校管理员
        /// </summary>
        /// <param name="param"></param>
        public void GetSchoolAdmin(object param)
        {
            string updateDate = new ParamSetService().GetParamValueByName(null, null, "SchoolAdmin_UpdateDate");
            // This is a once-a-day guard keyed on the admin stamp.
            if (!string.IsNullOrEmpty(updateDate) && updateDate == DateConvert.ShortDate()) { return; }
            DataTable dtAdmin = new DataTable();
            try
            {
                string schoolID = param.ToString();
                SysUserService api = new SysUserService(null);
                dtAdmin = api.GetAdminBySchoolID(schoolID);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("服务器获取：" + ex.Message);
            }
            // A failed or schema-less fetch returns before anything local is touched and before
            // the stamp, so the pull is retried on the next call.
            if (dtAdmin == null || dtAdmin.Columns.Count == 0) { return; }
            IAdminInfoService service = new AdminInfoService();
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                // Clearing happens before the row check, so a reply with columns but no rows
                // leaves the local admin table empty.
                service.ClearAdminInfo(sqliteHelper, conn);
                if (dtAdmin.Rows.Count > 0)
                {
                    sqliteHelper.SaveDataTable(conn, dtAdmin, "cc_admin_info");
                }
                new ParamSetService().Save(null, null, "SchoolAdmin_UpdateDate", DateConvert.ShortDate());
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("获取学校管理员：" + ex.Message);
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// 自定义菜单
        /// </summary>
        /// <param name="schoolID"></param>
        public void SyncCustomMenu(string schoolID)
        {
            // This sync has no daily check. It compares a stored update marker with the marker
            // saved at the last sync and downloads only when the two differ.
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            IParamSetService service = new ParamSetService();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                // These lookups reuse the open connection, unlike the other pulls, which pass null
                // helper and connection arguments to the parameter service.
                string updateDate = service.GetParamValueByName(sqliteHelper, conn, BasicParam.CustomMenu_Field_Name);
                if (!string.IsNullOrEmpty(updateDate))
                {
                    string lastSyncDate = service.GetParamValueByName(sqliteHelper, conn, BasicParam.CustomMenuSyncDate_Field_Name);
                    // For example, an update marker "B" against a last-sync marker "A" triggers a
                    // download and then saves "B" as the last-sync marker. Later calls skip until
                    // the update marker changes again.
                    if (updateDate != lastSyncDate)
                    {
                        // The server request runs while the local connection is open.
                        DataTable dtCustomMenu = new CustomMenService(null).GetCustomMenuBySchoolID(schoolID);
                        if (dtCustomMenu != null && dtCustomMenu.Columns.Count > 0)
                        {
                            ICustomMenuService cmService = new CustomMenuService();
                            cmService.Clear(sqliteHelper, conn);
                            if (dtCustomMenu.Rows.Count > 0)
                            {
                                sqliteHelper.SaveDataTable(conn, dtCustomMenu, "cc_custom_menu");
                            }
                            // The marker is copied only when the reply had columns, so a failed
                            // fetch is retried on the next call.
                            service.Save(sqliteHelper, conn, BasicParam.CustomMenuSyncDate_Field_Name, updateDate);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("获取自定义菜单：" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 测速网站
        /// </summary>
        /// <param name="param"></param>
        public void GetSpeedTestUrl(object param)
        {
            string updateDate = new ParamSetService().GetParamValueByName(null, null, "SpeedTestUrl_UpdateDate");
            // This is a once-a-day guard for the speed-test site list.
            if (!string.IsNullOrEmpty(updateDate) && updateDate == DateConvert.ShortDate()) { return; }
            DataTable dtSpeedTestUrl = new DataTable();
            try
            {
                SpeedTestDetailService api = new SpeedTestDetailService(null);
                dtSpeedTestUrl = api.GetSpeedTestUrl();
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("服务器获取：" + ex.Message);
            }
            // The same rule as the admin pull: no columns means no local change and no stamp.
            if (dtSpeedTestUrl == null || dtSpeedTestUrl.Columns.Count == 0) { return; }
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            try
            {
                conn.Open();
                VelnoRo.LocalDB.Services.SpeedTestUrlService service = new VelnoRo.LocalDB.Services.SpeedTestUrlService();
                // The local list is cleared even when the reply has no rows, which leaves it
                // empty.
                service.Clear(sqliteHelper, conn);
                if (dtSpeedTestUrl.Rows.Count > 0)
                {
                    sqliteHelper.SaveDataTable(conn, dtSpeedTestUrl, "cc_speed_test_url");
                }
                new ParamSetService().Save(null, null, "SpeedTestUrl_UpdateDate", DateConvert.ShortDate());
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("本地处理：" + ex.Message);
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }
        #endregion

        #region 数据上传
        /// <summary>
        /// 数据上传
        /// </summary>
        /// <param name="param"></param>
        public void UpLoadData(object param)
        {

            // One HTTP client and one local connection are shared by every upload step below.
            MainHttpClient api = new MainHttpClient();
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            IParamSetService services = new ParamSetService();
            try
            {
                // Without a token, nothing is opened or uploaded and the method returns; the
                // finally block still runs.
                if (string.IsNullOrEmpty(api.GetToken()))
                {
                    return;
                }
                conn.Open();
                //上传UDisk
                if (CommonAttribute.StartupType == STARTUP_TYPE_ENUM.UDisk)
                {
                    SyncUDiskStatus(sqliteHelper, conn, services, api);
                }
                // The steps below run in a fixed order on the same connection. Each one wraps its
                // main work in its own try/catch, so a failing step is logged and the next still
                // runs. Network and hardware uploads are limited to once a day; the others run on
                // every call.
                string termID = CurrentTerminalInfo.TerminalInfoID;
                //网络信息
                UpdateTerminalNetWork(termID, api);
                //硬件信息
                UpdateTerminalHardwareInfo(sqliteHelper, conn, api);
                //上传更新记录
                SyncUpgradeRecord(sqliteHelper, conn, api);
                //上传课程更改记录
                SyncCourseChangeRecord(sqliteHelper, conn, api);
                //上传课堂时间
                SyncCourseRecord(sqliteHelper, conn);
                //上传心跳记录
                SyncHeartbeatRecord(sqliteHelper, conn, api);
                //上传办公使用记录
                SyncOfficeRecord(sqliteHelper, conn, api);
                //上传课堂数量
                SyncCourseCount(sqliteHelper, conn, termID, api);
                //上传异常日志
                SyncErrLog(sqliteHelper, conn, api);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion

        /// <summary>
        /// 学校课程表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="dtSchoolSchedule"></param>
        void SaveSchoolSchedule(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, DataTable dtSchoolSchedule)
        {
            // No columns means keep the old schedule; columns with no rows means an empty local
            // schedule.
            if (dtSchoolSchedule != null && dtSchoolSchedule.Columns.Count > 0)
            {
                ISchoolScheduleService service = new SchoolScheduleService();
                service.ClearSchoolSchedule(sqliteHelper, conn);
                if (dtSchoolSchedule.Rows.Count > 0)
                {
                    sqliteHelper.SaveDataTable(conn, dtSchoolSchedule, "eas_school_schedule");
                }
            }
        }

        /// <summary>
        /// 班级课程
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="dtClassCourse"></param>
        void SaveClassCourse(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, DataTable dtClassCourse)
        {
            // A missing or column-less table keeps the existing class courses. The 0 passed to the
            // clear call is used as it stands.
            if (dtClassCourse == null || dtClassCourse.Columns.Count == 0) { return; }
            IClassCourseService service = new ClassCourseService();
            service.ClearClassCourse(sqliteHelper, conn, 0);
            if (dtClassCourse.Rows.Count > 0)
            {
                sqliteHelper.SaveDataTable(conn, dtClassCourse, "cc_class_course");
            }
        }

        /// <summary>
        /// 多媒体室申请表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="dtApply"></param>
        void SaveApply(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, DataTable dtApply)
        {
            // Only null is checked here, so a column-less empty table still clears the local
            // applications.
            if (dtApply != null)
            {
                IMultiRoomApplyService service = new MultiRoomApplyService();
                service.ClearApply(sqliteHelper, conn, "", "");
                if (dtApply.Rows.Count > 0)
                {
                    sqliteHelper.SaveDataTable(conn, dtApply, "cc_multiroom_apply");
                }
            }
        }

        /// <summary>
        /// 系统参数
        /// </summary>
        /// <param name="dtParam"></param>
        void SaveParam(DataTable dtParam)
        {
            // Parameters are merged row by row and never deleted, so local parameters missing from
            // the server reply are kept.
            if (dtParam == null || dtParam.Rows.Count == 0) { return; }
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            IParamSetService service = new ParamSetService();
            // Holds the row being processed so that the error log names the parameter that failed.
            string mes = "";
            try
            {
                conn.Open();
                // The local list is loaded once, before the loop. Two server rows with the same
                // new name both miss the list and are both added.
                var list = service.GetList(sqliteHelper, conn);
                foreach (DataRow dr in dtParam.Rows)
                {
                    mes = "ParameterName:" + dr["ParameterName"].ToString() + ",ParameterValue:" + dr["ParameterValue"].ToString();
                    // The match is by exact name. If the local table has duplicates, only the
                    // first match is updated.
                    var olds = list.Where(p => p.param_name == dr["ParameterName"].ToString()).ToList();
                    if (olds.Count > 0)
                    {
                        // An existing name keeps its local id and only its value is overwritten.
                        service.SetParamSetByID(sqliteHelper, conn, dr["ParameterValue"].ToString(), olds[0].id.ToString());
                    }
                    else
                    {
                        service.AddParamSet(sqliteHelper, conn, dr["ParameterName"].ToString(), dr["ParameterValue"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message + "\r\n" + mes);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 自定义进程白名单
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="dtProcessWhitelist"></param>
        void SaveProcessWhitelist(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, DataTable dtProcessWhitelist)
        {
            // A column-less table keeps the current whitelist; columns with no rows empty it.
            if (dtProcessWhitelist != null && dtProcessWhitelist.Columns.Count > 0)
            {
                IProcessWhitelistService service = new ProcessWhitelistService();
                service.Clear(sqliteHelper, conn);
                if (dtProcessWhitelist.Rows.Count > 0)
                {
                    sqliteHelper.SaveDataTable(conn, dtProcessWhitelist, "cc_process_whitelist");
                }
            }
        }

        /// <summary>
        /// 自定义进程黑名单
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="dtBlacklist"></param>
        void SaveProcessBlacklist(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, DataTable dtBlacklist)
        {
            // The same replace rule as the whitelist, applied to the blacklist table.
            if (dtBlacklist != null && dtBlacklist.Columns.Count > 0)
            {
                IProcessBlacklistService service = new ProcessBlacklistService();
                service.Clear(sqliteHelper, conn);
                if (dtBlacklist.Rows.Count > 0)
                {
                    sqliteHelper.SaveDataTable(conn, dtBlacklist, "cc_process_blacklist");
                }
            }
        }

        /// <summary>
        /// 学校员工
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="dtEmployee"></param>
        void SaveEmployee(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, DataTable dtEmployee)
        {
            // Employees are replaced only when the fetched table has columns.
            if (dtEmployee != null && dtEmployee.Columns.Count > 0)
            {
                IEmployeeService service = new EmployeeService();
                service.Clear(sqliteHelper, conn);
                if (dtEmployee.Rows.Count > 0)
                {
                    sqliteHelper.SaveDataTable(conn, dtEmployee, "cc_employee");
                }
            }
        }

        /// <summary>
        /// 学校公共课程
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="dtCourse"></param>
        void SavePublicCourse(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, DataTable dtCourse)
        {
            // Public courses follow the same clear-then-save rule as employees.
            if (dtCourse != null && dtCourse.Columns.Count > 0)
            {
                IPublicCourseService service = new PublicCourseService();
                service.Clear(sqliteHelper, conn);
                if (dtCourse.Rows.Count > 0)
                {
                    sqliteHelper.SaveDataTable(conn, dtCourse, "cc_public_course");
                }
            }
        }

        /// <summary>
        /// 修改UDisk模式
        /// </summary>
        void SyncUDiskStatus(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, IParamSetService services, MainHttpClient api)
        {
            try
            {
                // The status comes from the local parameters through the shared connection; an
                // empty value skips the upload.
                string status = new SystemParam().GetUSBStatus(sqliteHelper, conn, services);
                if (!string.IsNullOrEmpty(status))
                {
                    // The status string must parse as an integer. Otherwise Convert.ToInt32 throws
                    // and the exception is logged here.
                    new TerminalInsService(api).UpdateUDiskStatus(Convert.ToInt32(status), CurrentTerminalInfo.TerminalInfoID);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }

        /// <summary>
        /// 网络信息
        /// </summary>
        /// <param name="termID"></param>
        void UpdateTerminalNetWork(string termID, MainHttpClient api)
        {
            string updateDate = new ParamSetService().GetParamValueByName(null, null, "TerminalNetWork_UpdateDate");
            // This is a once-a-day guard, so network details are sent at most once per day after a
            // success.
            if (!string.IsNullOrEmpty(updateDate) && updateDate == DateConvert.ShortDate()) { return; }
            try
            {
                // The address, mask and MAC are read from the machine each time rather than from
                // the local database.
                string ip_address = CommonMethod.GetAddressIP();
                string ip_subnetmask = CommonMethod.GetSubnetMaskByDos();
                string mac = CommonMethod.GetMacAddressBySendARP();
                if (ip_address.Length > 0 && ip_subnetmask.Length > 0 && mac.Length > 0)
                {
                    new VelnoRo.ServerDB.Services.TerminalNetService(api).SaveTerminalNetWork(termID, ip_address, ip_subnetmask, mac);
                    // The stamp follows the server save, so a save that throws leaves the stamp
                    // unset and the upload is retried on the next call.
                    new ParamSetService().Save(null, null, "TerminalNetWork_UpdateDate", DateConvert.ShortDate());
                }
                else
                {
                    // No stamp is written on this branch, so the next upload run tries again.
                    CommonMethod.WriteLogErr("网络配置信息有误.");
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        /// <summary>
        /// 上传更新记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="api"></param>
        void SyncUpgradeRecord(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, MainHttpClient api)
        {
            try
            {
                IUpgradeRecordService service = new UpgradeRecordService();
                // Only records not yet marked as uploaded are sent.
                List<UpgradeRecord> recordList = service.GetUpgradeRecordByNoUpload(sqliteHelper, conn);
                if (recordList.Count > 0)
                {
                    CommonMethod.WriteExecLog("更新记录(条)" + recordList.Count);
                    string schoolID = CurrentTerminalInfo.SchoolID;
                    string termID = CurrentTerminalInfo.TerminalInfoID;
                    string ss = new VelnoRo.ServerDB.Services.UpgradesService(api).AddUpgradeRecord(recordList, schoolID, termID);
                    // Any non-empty reply is treated as success. For records with ids 3, 7 and 9,
                    // the joined string "3,7,9" is passed to mark them uploaded.
                    if (ss.Length > 0)
                    {
                        service.BatchUpdateStatus(sqliteHelper, conn, string.Join(",", recordList.Select(p => p.id).ToList<int>()));
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        /// <summary>
        /// 更改课程
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="api"></param>
        void SyncCourseChangeRecord(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, MainHttpClient api)
        {
            ICourseChangeRecordService service = new CourseChangeRecordService();
            try
            {
                // All locally stored course change records are sent in one batch.
                var recordList = service.GetCourseChangeRecord(sqliteHelper, conn);
                if (recordList.Count > 0)
                {
                    var result = new CourseChangeService(api).AddCourseChangeRecord(recordList);
                    if (result.Length > 0)
                    {
                        // The local records are cleared only after a non-empty server reply;
                        // otherwise they stay for the next run.
                        service.ClearCourseChangeRecord(sqliteHelper, conn);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        /// <summary>
        /// 上传课堂时间
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void SyncCourseRecord(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn)
        {
            try
            {
                // Records not dated today are archived first, and then the UploadRecord worker is
                // started; that worker does not receive this connection.
                new CourseRecordService().ArchiveByNotToDay(sqliteHelper, conn);
                UploadRecord recordService = new UploadRecord();
                recordService.Start();
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        /// <summary>
        /// 清理心跳记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="api"></param>
        void SyncHeartbeatRecord(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, MainHttpClient api)
        {
            try
            {
                ITerminalHeartbeatService service = new TerminalHeartbeatService();
                // The cutoff is the integer form of the date seven days before the current time,
                // so the local heartbeat table keeps about a week of history.
                int deleteDate = DateConvert.ToIntDate(DateConvert.CurrentTime.AddDays(-7));
                service.DeleteByIntDate(sqliteHelper, conn, deleteDate);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        /// <summary>
        /// 上传办公使用记录
        /// </summary>
        /// <param name="shelp"></param>
        /// <param name="conn"></param>
        /// <param name="api"></param>
        public void SyncOfficeRecord(SQLiteHelper shelp, System.Data.SQLite.SQLiteConnection conn, MainHttpClient api)
        {
            List<vOfficeRecord> resultList = new List<vOfficeRecord>();
            IOfficeRecordService officeRecordService = new OfficeRecordService();
            IOfficeProcessRecordService processRecordService = new OfficeProcessRecordService();
            try
            {
                // Today's integer date is the cutoff for the office records that are collected.
                resultList = officeRecordService.GetBeforeDate(shelp, conn, DateConvert.ToIntDate(DateConvert.CurrentTime));
                if (resultList != null && resultList.Count > 0)
                {
                    TerminalHeartbeat terminalHeartbeat = null;
                    foreach (vOfficeRecord cc in resultList)
                    {
                        // Each record looks up the heartbeat of its own day. If none is found, the
                        // record's own login, logout and effective_hours values are sent
                        // unchanged.
                        terminalHeartbeat = new TerminalHeartbeatService().GetTerminalHeartbeat(shelp, conn, cc.int_date);
                        if (terminalHeartbeat != null)
                        {
                            cc.login_time = terminalHeartbeat.StartTime;
                            cc.logout_time = terminalHeartbeat.EndTime;
                            // login_time has just been set to the heartbeat start, so this is end
                            // minus start in minutes, formatted to at most two decimals and parsed
                            // back. For example, 08:00:00 to 09:30:20 gives 90.333…, which becomes
                            // "90.33" and then 90.33.
                            cc.effective_hours = Convert.ToDouble((Convert.ToDateTime(terminalHeartbeat.EndTime) - Convert.ToDateTime(cc.login_time)).TotalMinutes.ToString("0.##"));
                        }
                    }
                    // A non-empty reply counts as success and allows the local delete below.
                    var reuslt = new OfficRecordService(api).BatchAddOfficeRecordsAsync_Cur(resultList);
                    if (reuslt.Length > 0)
                    {
                        // The ids are wrapped in single quotes for the delete. For example, ids a1
                        // and b2 become "'a1','b2'".
                        string deleteStr = "'" + string.Join("','", resultList.Select(p => p.id).ToList<string>()) + "'";
                        officeRecordService.BatchDelete(shelp, conn, deleteStr);
                        // The same id list removes the linked process records, so both tables drop
                        // the uploaded entries together.
                        processRecordService.BatchDelete(shelp, conn, deleteStr);
                        CommonMethod.WriteExecLog("办公使用记录上传成功！");
                    }
                    else
                    {
                        CommonMethod.WriteExecLog("记录上传失败");
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("上传办公记录失败，错误信息：" + ex.Message);
            }
        }
        /// <summary>
        /// 上传硬件信息
        /// </summary>
        void UpdateTerminalHardwareInfo(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, MainHttpClient api)
        {
            string updateDate = new ParamSetService().GetParamValueByName(null, null, "TerminalHardwareInfo_UpdateDate");
            // This is a once-a-day guard; the date is stamped only if the whole block below
            // completes.
            if (!string.IsNullOrEmpty(updateDate) && updateDate == DateConvert.ShortDate()) { return; }
            ITerminalHardwareInfoService service = new TerminalHardwareInfoService();
            TerminalHardwareService thInfoService = new TerminalHardwareService(api);
            try
            {
                // The local copy is the baseline. A record with an id is checked for age, and a
                // missing or id-less one triggers a full first collection.
                TerminalHardwareInfo oldHardwareInfo = service.GetTerminalHardwareInfo(sqliteHelper, conn, CurrentTerminalInfo.TerminalInfoID);
                if (oldHardwareInfo != null && !string.IsNullOrEmpty(oldHardwareInfo.id))
                {
                    // Hardware is read again only when the last modify date is at least seven days
                    // old. For example, 10 days gives 10 ≥ 7 and a fresh read, while 3 days skips
                    // this and only the daily stamp is written.
                    if ((DateConvert.CurrentTime - Convert.ToDateTime(oldHardwareInfo.modify_date)).TotalDays >= 7)
                    {
                        //创建新数据
                        TerminalHardwareInfo newHardwareInfo = new TerminalHardwareInfo();
                        newHardwareInfo.id = Guid.NewGuid().ToString();
                        newHardwareInfo.terminal_info_id = oldHardwareInfo.terminal_info_id;
                        newHardwareInfo.memory_size = CommonMethod.GetPhysicalMemory();
                        newHardwareInfo.memory_manufacturer = CommonMethod.GetMemoryManufacturer();
                        newHardwareInfo.disk_info = CommonMethod.GetDiskInfo();
                        // Disk info is cut to its first 200 characters before it is compared or
                        // uploaded.
                        if (newHardwareInfo.disk_info.Length > 200)
                        {
                            newHardwareInfo.disk_info = newHardwareInfo.disk_info.Substring(0, 200);
                        }
                        newHardwareInfo.cpu_info = CommonMethod.GetCPUName();
                        newHardwareInfo.cpu_thread = CommonMethod.GetCPUThread();
                        newHardwareInfo.board_info = CommonMethod.GetBoardInfo();
                        newHardwareInfo.bios_ver = CommonMethod.GetBIOSVer();
                        newHardwareInfo.video_name = CommonMethod.GetVideoName();
                        string pnp_id = CommonMethod.GetMonitorPNPId();
                        // The monitor fields stay null when no PnP id is found. If the old record
                        // had a monitor name, that difference counts as a change.
                        if (!string.IsNullOrEmpty(pnp_id))
                        {
                            newHardwareInfo.monitor_name = CommonMethod.GetMonitorName(pnp_id);
                            newHardwareInfo.screen_size = CommonMethod.GetMonitorSize(pnp_id);
                        }
                        //修改旧数据
                        if (CheckHardwareInfoChange(oldHardwareInfo, newHardwareInfo))
                        {
                            // On a change, the old server record is marked "1" (archived) and
                            // updated, then the new record is added as "0" (current). The new
                            // record becomes the one kept locally.
                            oldHardwareInfo.IsArchive = "1";
                            thInfoService.UpdateTerminalHardwareInfo(oldHardwareInfo);
                            newHardwareInfo.IsArchive = "0";
                            newHardwareInfo.create_date = DateConvert.DateTimeNow;
                            thInfoService.AddTerminalHardwareInfo(newHardwareInfo);
                            oldHardwareInfo = newHardwareInfo;
                        }
                        //更改时间
                        oldHardwareInfo.modify_date = DateConvert.DateTimeNow;
                        // The local table is cleared and then given this single current record.
                        service.ClearTerminalHardwareInfo(sqliteHelper, conn);
                        service.AddTerminalHardwareInfo(sqliteHelper, conn, oldHardwareInfo);
                    }
                }
                else
                {
                    //创建新数据
                    if (oldHardwareInfo == null)
                    {
                        // An existing local record with an empty id is reused and receives a fresh
                        // id and freshly read values.
                        oldHardwareInfo = new TerminalHardwareInfo();
                    }
                    oldHardwareInfo.id = Guid.NewGuid().ToString();
                    oldHardwareInfo.terminal_info_id = CurrentTerminalInfo.TerminalInfoID;
                    oldHardwareInfo.memory_size = CommonMethod.GetPhysicalMemory();
                    oldHardwareInfo.memory_manufacturer = CommonMethod.GetMemoryManufacturer();
                    oldHardwareInfo.disk_info = CommonMethod.GetDiskInfo();
                    if (oldHardwareInfo.disk_info.Length > 200)
                    {
                        oldHardwareInfo.disk_info = oldHardwareInfo.disk_info.Substring(0, 200);
                    }
                    oldHardwareInfo.cpu_info = CommonMethod.GetCPUName();
                    oldHardwareInfo.cpu_thread = CommonMethod.GetCPUThread();
                    oldHardwareInfo.board_info = CommonMethod.GetBoardInfo();
                    oldHardwareInfo.bios_ver = CommonMethod.GetBIOSVer();
                    oldHardwareInfo.video_name = CommonMethod.GetVideoName();
                    string pnp_id = CommonMethod.GetMonitorPNPId();
                    if (!string.IsNullOrEmpty(pnp_id))
                    {
                        oldHardwareInfo.monitor_name = CommonMethod.GetMonitorName(pnp_id);
                        oldHardwareInfo.screen_size = CommonMethod.GetMonitorSize(pnp_id);
                    }
                    oldHardwareInfo.IsArchive = "0";
                    oldHardwareInfo.create_date = DateConvert.DateTimeNow;
                    oldHardwareInfo.modify_date = oldHardwareInfo.create_date;
                    // A first collection is sent to the server as current ("0") and then stored
                    // locally as the baseline.
                    thInfoService.AddTerminalHardwareInfo(oldHardwareInfo);
                    service.ClearTerminalHardwareInfo(sqliteHelper, conn);
                    service.AddTerminalHardwareInfo(sqliteHelper, conn, oldHardwareInfo);
                }
                // The stamp is written after either branch, including when the record was less
                // than seven days old.
                new ParamSetService().Save(null, null, "TerminalHardwareInfo_UpdateDate", DateConvert.ShortDate());
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
        }
        /// <summary>
        /// Returns true at the first of ten collected hardware fields that differs, checking memory
        /// first and screen size last. Ids, dates and the archive flag are never compared, so
        /// identical hardware yields false.
        /// </summary>
        bool CheckHardwareInfoChange(TerminalHardwareInfo oldInfo, TerminalHardwareInfo newInfo)
        {
            bool change = false;
            if (oldInfo.memory_size != newInfo.memory_size)
            {
                change = true;
            }
            else if (oldInfo.memory_manufacturer != newInfo.memory_manufacturer)
            {
                change = true;
            }
            else if (oldInfo.disk_info != newInfo.disk_info)
            {
                change = true;
            }
            else if (oldInfo.cpu_info != newInfo.cpu_info)
            {
                change = true;
            }
            else if (oldInfo.cpu_thread != newInfo.cpu_thread)
            {
                change = true;
            }
            else if (oldInfo.board_info != newInfo.board_info)
            {
                change = true;
            }
            else if (oldInfo.bios_ver != newInfo.bios_ver)
            {
                change = true;
            }
            else if (oldInfo.video_name != newInfo.video_name)
            {
                change = true;
            }
            else if (oldInfo.monitor_name != newInfo.monitor_name)
            {
                change = true;
            }
            else if (oldInfo.screen_size != newInfo.screen_size)
            {
                change = true;
            }
            return change;
        }

        /// <summary>
        /// 上传课堂数量
        /// </summary>
        /// <param name="shelp"></param>
        /// <param name="conn"></param>
        /// <param name="termID"></param>
        /// <param name="api"></param>
        void SyncCourseCount(SQLiteHelper shelp, System.Data.SQLite.SQLiteConnection conn, string termID, MainHttpClient api)
        {
            ICourseRecordService service = new CourseRecordService();
            try
            {
                // Only the count of archived course records is uploaded. A null list skips the
                // upload, and no local data is changed in either case.
                List<CourseRecord> recordList = service.GetCourseRecordByArchive(shelp, conn);
                if (recordList != null)
                {
                    var result = new VelnoRo.ServerDB.Services.CoursRecordService(api).AddTerminalRecordCnt(termID, recordList.Count);
                    // Success and failure are both only logged, so the same count is sent again on
                    // the next run.
                    if (result)
                    {
                        CommonMethod.WriteExecLog("上传课堂记录数成功！");
                    }
                    else
                    {
                        CommonMethod.WriteExecLog("上传课堂记录数失败");
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("上传办公记录失败，错误信息：" + ex.Message);
            }
        }
        /// <summary>
        /// 上传客户端异常日志
        /// </summary>
        /// <param name="shelp"></param>
        /// <param name="conn"></param>
        /// <param name="api"></param>
        void SyncErrLog(SQLiteHelper shelp, System.Data.SQLite.SQLiteConnection conn, MainHttpClient api)
        {
            IErrLogService errLogService = new ErrLogService();
            try
            {
                // Only error logs dated before today are collected, and the same cutoff is used
                // for the delete below.
                List<ErrLog> errList = errLogService.GetListByBeforeToday(shelp, conn);
                if (errList.Count > 0)
                {
                    TerminalInfoService terminalInfoService = new TerminalInfoService();
                    IBasicService basicServi = new BasicService(api);
                    string roomId = CurrentTerminalInfo.ClassRoomID;
                    string schoolName = "";
                    string roomOrUserName = "";
                    string uploadDate = DateConvert.DateTimeNow;
                    // Without extension data, the school name and room-or-user name stay empty
                    // strings.
                    if (CurrentTerminalInfo.TerminalInfoExtend != null)
                    {
                        schoolName = CurrentTerminalInfo.TerminalInfoExtend.SchoolName;
                        // A terminal with no classroom falls back to the employee id and employee
                        // name. Otherwise the classroom name is used.
                        if (string.IsNullOrEmpty(roomId))
                        {
                            roomId = CurrentTerminalInfo.EmployeeID;
                            roomOrUserName = CurrentTerminalInfo.TerminalInfoExtend.EmployeeName;
                        }
                        else
                        {
                            roomOrUserName = CurrentTerminalInfo.TerminalInfoExtend.ClassRoomName;
                        }
                    }
                    // Without a local terminal row, nothing is sent and nothing is deleted, so the
                    // logs wait for a later run.
                    var terminal = terminalInfoService.GetTerminalInfo(shelp, conn);
                    if (terminal != null)
                    {
                        foreach (var err in errList)
                        {
                            // Every log in the batch receives the same terminal, school and room
                            // details and the same upload time.
                            err.IP = terminal.IP;
                            err.Mac = CurrentTerminalInfo.Mac;
                            err.ComputerName = terminal.Name;
                            err.TerminalId = terminal.ID;
                            err.SchoolId = terminal.SchoolID;
                            err.SchoolName = schoolName;
                            err.ClassRoomId = roomId;
                            err.ClassRoomName = roomOrUserName;
                            err.UploadDate = uploadDate;
                        }
                        basicServi.BatchSubmitErr(errList);
                        // The delete runs only if the batch submit did not throw; if it throws,
                        // the logs are kept for the next run.
                        errLogService.DeleteByBeforeToday(shelp, conn);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("上传日志，错误信息：" + ex.Message);
            }
        }
    }
}
