/*
 * Decides which course or courses this terminal's room has for a lesson slot, reading the local
 * SQLite database over one connection that GetClassCourseList opens, passes down to every helper
 * and closes at the end. A course record for that date and slot wins outright. Otherwise,
 * multi-class rooms ask the server and fall back to local room bookings, while ordinary rooms
 * consult the school calendar through GetSchoolChangeClass. Its ChangeParameter result picks the
 * path through SchoolCalendarndarType: 1 reads the timetable of the swapped day, 2 is a holiday
 * with no courses, and the default 3 reads the normal timetable. Terminal identity comes from the
 * static CurrentTerminalInfo.
 */
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;
using VelnoRo.ServerDB.Services;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace SYSAFEN
{
    /// <summary>
    /// 课程信息管理
    /// </summary>
    public class CourseInfoManager
    {
        /// <summary>
        /// 获取现在正在上课的课程信息
        /// </summary>
        /// <param name="annualWeek"></param>
        /// <param name="useDateTime"></param>
        /// <param name="courseIndex"></param>
        /// <param name="classStatus"></param>
        /// <returns></returns>
        public List<ClassCourse> GetClassCourseList(int annualWeek, DateTime useDateTime, int courseIndex, ClassNodeStatus classStatus)
        {
            ClassCourse classCourse = null;
            // Short-date form of the lesson date. Only the course-record lookup uses it as a key;
            // the other paths take useDateTime itself.
            string useTime = DateConvert.ShortDate(useDateTime);
            SQLiteHelper sqliteHelper = new SQLiteHelper();
            SQLiteConnection conn = sqliteHelper.GetSQLiteConnection();
            var orderCourseList = new List<ClassCourse>();
            try
            {
                // Opened once here and shared by every helper below. The finally block closes it
                // on every path, including the early return.
                conn.Open();
                //查询退课/调课的记录
                classCourse = GetClassCourseByRecordID(sqliteHelper, conn, useTime, courseIndex);
                // A record built by GetClassCourseByRecordID short-circuits only when both
                // ClassAdjustID and PublicCourseID are non-empty. A record carrying only one of
                // them, or only an EmployeeID, falls through to the timetable paths as if there
                // were none.
                if (classCourse != null && classCourse.ClassAdjustID.Length > 0 && classCourse.PublicCourseID.Length > 0)
                {
                    orderCourseList.Add(classCourse);
                    return orderCourseList;
                }
                else
                {
                    //教室类型为多班教室
                    if (CurrentTerminalInfo.RoomType == RoomTypeEnum.MultiFunctionRoom)
                    {
                        // Server reachability is checked first, so an offline terminal skips the
                        // remote query entirely.
                        bool isMutiOnline = new VelnoRo.ServerDB.MainHttpClient().IsConn();
                        if (isMutiOnline)
                        {
                            orderCourseList = GetMutiClassRoomCourse(sqliteHelper, conn, annualWeek, useDateTime, courseIndex);
                        }
                        // Falls back to local booking records when the server is unreachable or
                        // returned nothing, so an empty online result still consults local data.
                        if (!isMutiOnline || orderCourseList.Count == 0)
                        {
                            // The arguments are strings: the date as yyyy-MM-dd, the slot number,
                            // and the weekday as the DayOfWeek integer, where Sunday is 0 and
                            // Saturday 6.
                            orderCourseList = new MultiRoomApplyService().GetCurrentApply(sqliteHelper, conn, useDateTime.ToString("yyyy-MM-dd"), courseIndex.ToString(), ((int)useDateTime.DayOfWeek).ToString());
                        }
                    }
                    else
                    {
                        // The calendar lookup decides which of the three branches below runs. A
                        // ChangeParameter left at its default type 3 means no swap or holiday
                        // applied.
                        ChangeParameter param = GetSchoolChangeClass(sqliteHelper, conn, courseIndex, useDateTime, CurrentTerminalInfo.TerminalInfoExtend.GradeID, CurrentTerminalInfo.SchoolID);
                        // Holiday: no courses are returned. ClassDay is cleared only when
                        // CheckClassDay finds no makeup date for today; when it finds one, the
                        // list still stays empty but the flag is left untouched.
                        if (param.SchoolCalendarndarType == 2)
                        {
                            orderCourseList = new List<ClassCourse>();
                            if (!CheckClassDay(sqliteHelper, conn))
                            {
                                CommonAttribute.ClassDay = false;
                                CommonMethod.WriteExecLog("校历休假");
                            }
                        }
                        else if (param.SchoolCalendarndarType == 1)
                        {
                            // Swapped day: the timetable is read for the weekday of
                            // ChangeDateTime. Both the index mapped by the calendar and the
                            // original slot index are passed.
                            orderCourseList = new ClassCourseService().GetClassCourseByIndex(sqliteHelper, conn, param.Week, (int)param.ChangeDateTime.DayOfWeek, param.courseIndex, courseIndex, CurrentTerminalInfo.EmployeeID, CurrentTerminalInfo.ClassRoomID, param.PeriodIndex);
                        }
                        else
                        {
                            // Normal day: reads the timetable for the given annual week and the
                            // weekday of useDateTime, with 0 in the argument that carries the
                            // mapped index on the swap path.
                            orderCourseList = new ClassCourseService().GetClassCourseByIndex(sqliteHelper, conn, annualWeek, (int)useDateTime.DayOfWeek, courseIndex, 0, CurrentTerminalInfo.EmployeeID, CurrentTerminalInfo.ClassRoomID, CommonAttribute.PeriodIndex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. The caller gets whatever list was assigned before the
                // exception, which is often the empty list created above.
                CommonMethod.WriteLogErr(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return orderCourseList;
        }

        /// <summary>
        /// 通过退课调课记录检索课程详情
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="useDate"></param>
        /// <param name="courseIndex"></param>
        /// <returns></returns>
        private ClassCourse GetClassCourseByRecordID(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, string useDate, int courseIndex)
        {
            ICourseRecordService courseRecordService = new CourseRecordService();
            ClassCourse classCourse = null;
            CourseRecord model = courseRecordService.GetCourseRecord(sqliteHelper, conn, useDate, courseIndex);
            // Null results both when no record exists and when the record's ClassAdjustID,
            // PublicCourseID and EmployeeID are all empty, so a blank record counts as none.
            if (model != null)
            {
                if (model.ClassAdjustID.Length > 0 || model.PublicCourseID.Length > 0 || model.EmployeeID.Length > 0)
                {
                    // Only the fields used downstream are copied. CourseIndex is the requested
                    // slot, not a value read from the record.
                    classCourse = new ClassCourse();
                    classCourse.PublicCourseID = model.PublicCourseID;
                    classCourse.CourseName = model.CourseName;
                    classCourse.EmployeeID = model.EmployeeID;
                    classCourse.EmployeeName = model.EmployeeName;
                    classCourse.ClassAdjustID = model.ClassAdjustID;
                    classCourse.ClassName = model.ClassName;
                    classCourse.CourseIndex = courseIndex;
                    classCourse.ClassRoomID = model.ClassRoomID;
                }
            }
            return classCourse;
        }

        /// <summary>
        /// 获取校历的课程索引
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="courseIndex"></param>
        /// <param name="useDateTime"></param>
        /// <param name="gradeID"></param>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        public ChangeParameter GetSchoolChangeClass(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, int courseIndex, DateTime useDateTime, string gradeID, string schoolId)
        {
            string datetime = useDateTime.ToString("yyyy-MM-dd");
            var now = useDateTime;


            //变更类型
            int changeType;

            // Midnight of the lesson date plus 12 hours. With the 30 minutes added below, the
            // cut-off between the two halves of the day is 12:30.
            DateTime midday = Convert.ToDateTime(datetime);
            midday = midday.AddHours(12);
            // 1 for the morning half, 2 for the afternoon. At exactly 12:30 the value is still 1
            // because the comparison is strict; at 12:31 it becomes 2. This half also filters both
            // calendar queries.
            changeType = now > midday.AddMinutes(30) ? 2 : 1;

            ChangeParameter ChangePar = new ChangeParameter();

            SchoolScheduleService schoolScheduleService = new SchoolScheduleService();
            //查找调课信息
            var schoolSchedule = schoolScheduleService.GetSchoolChangeClass(sqliteHelper, conn, gradeID, datetime, changeType);

            // A swap entry takes priority. The holiday table is queried only when no swap exists
            // for this grade and date.
            if (schoolSchedule != null)
            {
                // Joins the calendar date of the swap entry's start with the time of day of
                // useDateTime. If start falls on a Saturday and useDateTime is 10:15:30,
                // changeDateTime is that Saturday at 10:15:30, so the weekday, period and week are
                // all worked out for that day.
                var changeDateTime = new DateTime(Convert.ToDateTime(schoolSchedule.start).Year, Convert.ToDateTime(schoolSchedule.start).Month, Convert.ToDateTime(schoolSchedule.start).Day, useDateTime.Hour, useDateTime.Minute, useDateTime.Second, useDateTime.Millisecond);

                //星期
                var week = (int)changeDateTime.DayOfWeek;
                
                //索引号
                var periodIndex = CommonMethod.getPeriodIndex(schoolId, CurrentTerminalInfo.TerminalInfoExtend.StartDate, changeDateTime, CurrentTerminalInfo.TerminalInfoExtend.period);

                //周时间
                int currentWeek = CommonAttribute.GetCurrentWeek(changeDateTime, CurrentTerminalInfo.TerminalInfoExtend.StartDate, CurrentTerminalInfo.TerminalInfoExtend.EndDate, CurrentTerminalInfo.TerminalInfoExtend.StartWeek);

                ChangePar.ChangeDateTime = changeDateTime;
                ChangePar.Week = currentWeek;
                ChangePar.PeriodIndex = periodIndex;
                ChangePar.startHalf = schoolSchedule.start_half;
                ChangePar.Half = schoolSchedule.change_half;
                //强制全天调半天，变更类型是1
                if ((schoolSchedule.start_half==1 && schoolSchedule.change_half == 1 && changeType == 1)
                    || (schoolSchedule.start_half == 2 && schoolSchedule.change_half == 2 && changeType == 2)
                    || (schoolSchedule.start_half == 3 && schoolSchedule.change_half == 3))
                {
                    // Matching halves: morning-to-morning applies only while changeType is 1,
                    // afternoon-to-afternoon only while it is 2, and 3 on both sides applies all
                    // day. The slot index is kept unchanged.
                    ChangePar.SchoolCalendarndarType = 1;
                    ChangePar.courseIndex = courseIndex;
                    return ChangePar;
                }
                //强制全天调顺序相反的半天，变更类型要调换 1 变 2   2变1
                if ((schoolSchedule.start_half == 1 && schoolSchedule.change_half == 2 && changeType == 2)
                    || (schoolSchedule.start_half == 2 && schoolSchedule.change_half == 1 && changeType == 1))
                {
                    // Crossed halves, morning to afternoon or back: GetChangeCourseIndex
                    // translates the slot into its 1-based position within its own half. For
                    // example, the second afternoon lesson becomes 2.
                    ChangePar.SchoolCalendarndarType = 1;
                    ChangePar.courseIndex = GetChangeCourseIndex(courseIndex);
                    return ChangePar;
                }

            }
            else
            {
                //查找是否有假期
                var vacation = schoolScheduleService.GetSchoolVacationy(sqliteHelper, conn, gradeID, datetime, changeType);

                if (vacation != null)
                {
                    // Holiday entry found for this grade, date and half.
                    ChangePar.SchoolCalendarndarType = 2;
                }

            }
            // Returns type 3 when neither a swap nor a holiday applies, and also when a swap
            // entry's halves match none of the cases above for the current half; in both cases the
            // caller reads the normal timetable.
            return ChangePar;
        }

        /// <summary>
        /// 获取调课的课程索引
        /// </summary>
        /// <param name="courseIndex"></param>
        /// <returns></returns>
        private int GetChangeCourseIndex(int courseIndex)
        {
            ClassTimeService classTimeService = new ClassTimeService();
            List<ClassTime> timeList = classTimeService.GetClassTimeList(null, null);

            if (timeList.Count > 0)
            {
                List<int> amTime = new List<int>();
                List<int> pmTime = new List<int>();
                int overTime = 0;
                foreach (var item in timeList)
                {
                    // Turns an end time such as 11:45 into 1145 for comparison with 1230. When
                    // parsing fails, TryParse sets overTime to 0, so that row counts as morning.
                    int.TryParse(item.OverTime.Replace(":", ""), out overTime);
                    if (overTime <= 1230)
                        amTime.Add(item.CourseIndex);
                    else
                        pmTime.Add(item.CourseIndex);
                }

                //上午课程顺序是否存在
                int index = amTime.Distinct().ToList().FindIndex(t => t == courseIndex);

                // Distinct drops repeated slot numbers, so the result is the 1-based position
                // within the morning list. With morning slots 1, 2, 3 and 4, slot 3 returns 3.
                if (index > -1)
                {
                    return index + 1;
                }

                // The afternoon position counts from the first afternoon slot. With morning slots
                // 1 to 4 and afternoon slots 5 to 8, slot 6 returns 2.
                index = pmTime.Distinct().ToList().FindIndex(t => t == courseIndex);

                if (index > -1)
                {
                    return index + 1;
                }
            }
            // 0 when there are no class times or the slot appears in neither half.
            return 0;
        }

        /// <summary>
        /// 每次上课进来检查一次课程表
        /// </summary>
        private void ClearClassCourse()
        {
            try
            {
                new ClassCourseService().ClearClassCourse(null, null, 1);
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }
        }

        /// <summary>
        /// 获取多班教室课程信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="annualWeek"></param>
        /// <param name="useDateTime"></param>
        /// <param name="courseIndex"></param>
        /// <returns></returns>
        private List<ClassCourse> GetMutiClassRoomCourse(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, int annualWeek, DateTime useDateTime, int courseIndex)
        {
            List<ClassCourse> orderCourseList = new List<ClassCourse>();
            ClassCourseService orderCourseService = new ClassCourseService();
            try
            {
                // Server query keyed by school, annual ID, week, weekday, classroom, time and
                // slot. On an exception the empty list created above is returned, which makes the
                // caller fall back to local bookings.
                orderCourseList = new MultipurposeService(null).GetCourseListByMutiClassRoom(CurrentTerminalInfo.SchoolID, CurrentTerminalInfo.TerminalInfoExtend.AnnualID, annualWeek, (int)useDateTime.DayOfWeek, CurrentTerminalInfo.ClassRoomID, useDateTime, courseIndex);
            }
            catch (Exception err)
            {
                CommonMethod.WriteLogErr(err.Message);
            }

            return orderCourseList;
        }

        /// <summary>
        /// 检查是否为补课，true补课
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public bool CheckClassDay(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn)
        {
            // Reads the weekend-classes parameter, which is compared below as a single yyyy-MM-dd
            // date.
            string res = new ParamSetService().GetParamValueByName(sqliteHelper, conn, BasicParam.WeekendClasses_Field_Name);

            if (res.Length > 0)
            {
                // True only when the stored date equals the current date taken from
                // DateConvert.CurrentTime. An empty value or any other date gives false.
                if (res == DateConvert.CurrentTime.ToString("yyyy-MM-dd"))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
