/*
 * The lesson part of the home form. StartLessons (called once from the constructor) makes the
 * lesson timer on cc_class_time, which the constructor starts after the start-up sync; its events
 * run on timer threads. Load (once a day) reads the class times and works out the term week and
 * rotation period. A lesson start finds the slot's course(s)
 * through CourseInfoManager, writes or reuses the slot's cc_course_record row, sets
 * CurrentTerminalInfo.AttendClassInfo and opens frmSelTeacher when the slot has more than one
 * course. A lesson's end closes its record (is_current 0, which UploadRecord sends). Each tick the
 * ProcessWatcher takes a snapshot: into cc_process_record in class, and on an office computer
 * outside lessons into cc_office_process_record under today's cc_office_record.
 */
using System;
using System.Collections.Generic;
using VelnoRo;
using VelnoRo.LocalDB;
using VelnoRo.Model;

namespace SYSAFEN.Forms
{
    public partial class frmHome
    {
        private LessonChangeTimer lessonTimer;
        private ProcessWatcher processWatcher;
        private ProcessWatcher officeWatcher;
        private frmSelTeacher selTeacher;

        /// <summary>
        /// 创建课程倒计时器（构造函数中调用一次）
        /// </summary>
        private void StartLessons()
        {
            // The timer's events reach the UI through BeginInvoke, which needs the handle of this
            // (hidden) form.
            if (!IsHandleCreated)
                CreateHandle();
            lessonTimer = new LessonChangeTimer();
            lessonTimer.Load += LessonTimer_Load;
            lessonTimer.BeforeClassChanged += e => SetAttendClass(e, null);
            lessonTimer.BreakChanged += e => SetAttendClass(e, null);
            lessonTimer.InClassChanged += LessonTimer_InClassChanged;
            lessonTimer.ClassOverChanged += LessonTimer_ClassOverChanged;
            lessonTimer.Elapsed += LessonTimer_Elapsed;
            FormClosed += (s, e) => lessonTimer.Stop();
        }

        private void LessonTimer_Load()
        {
            CommonAttribute.ClassDay = true;
            lessonTimer.Refresh(new ClassTimeManager().GetClassTimeList());
            DateTime now = DateConvert.CurrentTime;
            TerminalInfoExtend extend = CurrentTerminalInfo.TerminalInfoExtend;
            if (extend != null)
            {
                CommonAttribute.AnnualWeek = CommonAttribute.GetCurrentWeek(now, extend.StartDate, extend.EndDate, extend.StartWeek);
                CommonAttribute.PeriodIndex = CommonMethod.getPeriodIndex(CurrentTerminalInfo.SchoolID, extend.StartDate, now, extend.period);
            }
        }

        private void LessonTimer_InClassChanged(CourseChangeEventArgs e)
        {
            DateTime now = DateConvert.CurrentTime;
            List<ClassCourse> courses = new CourseInfoManager().GetClassCourseList(CommonAttribute.AnnualWeek, now, e.CourseIndex, e.ClassStatus);
            ClassCourse course = courses.Count > 0 ? courses[0] : new ClassCourse();
            SQLiteHelper helper = new SQLiteHelper();
            System.Data.SQLite.SQLiteConnection conn = helper.GetSQLiteConnection();
            CourseRecord record = null;
            try
            {
                conn.Open();
                ICourseRecordService service = new CourseRecordService();
                // A restart within the lesson keeps the slot's record (and the course chosen in it).
                record = service.GetCourseRecord(helper, conn, DateConvert.ShortDate(now), e.CourseIndex);
                if (record == null)
                {
                    record = NewCourseRecord(now, e.CourseIndex, course);
                    service.AddCourseRecord(helper, conn, record);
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
            SetAttendClass(e, record);
            processWatcher = new ProcessWatcher();
            processWatcher.Start();
            if (courses.Count > 1)
            {
                int courseIndex = e.CourseIndex;
                BeginInvoke(new Action(() =>
                {
                    CloseSelTeacher();
                    selTeacher = new frmSelTeacher(this, courseIndex);
                    selTeacher.FormClosed += (s, a) => NotifyStatus();
                    selTeacher.Show();
                }));
            }
        }

        /// <summary>
        /// 今天第 courseIndex 节的课程记录（课程为该节的课）
        /// </summary>
        private static CourseRecord NewCourseRecord(DateTime now, int courseIndex, ClassCourse course)
        {
            return new CourseRecord
            {
                ID = Guid.NewGuid().ToString(),
                SchoolID = CurrentTerminalInfo.SchoolID,
                AnnualID = CurrentTerminalInfo.TerminalInfoExtend?.AnnualID ?? "",
                ComputerID = CurrentTerminalInfo.TerminalInfoID,
                ClassRoomID = CurrentTerminalInfo.ClassRoomID,
                ClassAdjustID = course.ClassAdjustID ?? "",
                ClassName = course.ClassName ?? "",
                PublicCourseID = course.PublicCourseID ?? "",
                CourseName = course.CourseName ?? "",
                EmployeeID = course.EmployeeID ?? "",
                EmployeeName = course.EmployeeName ?? "",
                WeekIndex = CommonAttribute.AnnualWeek,
                CourseIndex = courseIndex,
                UseDate = DateConvert.ShortDate(now),
                CreateDate = DateConvert.ToDataTimeString(now),
                ModifyDate = DateConvert.ToDataTimeString(now),
                CStatus = (int)ModelEnum.CourseRecordStatus.Normal,
                IsCurrent = 1
            };
        }

        private void LessonTimer_ClassOverChanged(CourseChangeEventArgs e)
        {
            processWatcher?.Stop();
            if (e.CourseIndex > 0)
            {
                SQLiteHelper helper = new SQLiteHelper();
                System.Data.SQLite.SQLiteConnection conn = helper.GetSQLiteConnection();
                try
                {
                    conn.Open();
                    ICourseRecordService service = new CourseRecordService();
                    CourseRecord record = service.GetCourseRecord(helper, conn, DateConvert.ShortDate(), e.CourseIndex);
                    if (record != null && record.IsCurrent == 1)
                    {
                        record.IsCurrent = 0;
                        record.ModifyDate = DateConvert.DateTimeNow;
                        service.UpdateCourseRecord(helper, conn, record);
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
            }
            BeginInvoke(new Action(CloseSelTeacher));
            SetAttendClass(e, null);
        }

        private void LessonTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Before the first sync the class times may still be missing: read them again next tick.
            if (lessonTimer.LsClassTime == null || lessonTimer.LsClassTime.Count == 0)
                lessonTimer._loadDateTime = DateTime.MinValue;
            AttendClassInfo attend = CurrentTerminalInfo.AttendClassInfo;
            if (attend != null && attend.ClassNodeStatus == ClassNodeStatus.上课 && !string.IsNullOrEmpty(attend.CourseRecordID))
            {
                processWatcher.SaveOpenProcess();
            }
            else if (CurrentTerminalInfo.Categroy == ComputerTypeEnum.Move)
            {
                StartOffice();
                officeWatcher.SaveOfficeProcess();
            }
            // Picks up changes made through AdjustCourseRecord (swap, substitute).
            BeginInvoke(new Action(NotifyStatus));
        }

        /// <summary>
        /// 办公机：当天的办公记录（cc_office_record），进程使用记在它名下
        /// </summary>
        private void StartOffice()
        {
            DateTime now = DateConvert.CurrentTime;
            string today = DateConvert.ShortDate(now);
            if (officeWatcher != null && !string.IsNullOrEmpty(CurrentTerminalInfo.OfficeCourseID) && officeDate == today)
                return;
            IOfficeRecordService service = new OfficeRecordService();
            List<OfficeRecord> records = service.Get(null, null, today);
            if (records.Count > 0)
            {
                CurrentTerminalInfo.OfficeCourseID = records[0].id;
            }
            else
            {
                OfficeRecord record = new OfficeRecord
                {
                    id = Guid.NewGuid().ToString(),
                    school_id = CurrentTerminalInfo.SchoolID,
                    annual_id = CurrentTerminalInfo.TerminalInfoExtend?.AnnualID ?? "",
                    computer_id = CurrentTerminalInfo.TerminalInfoID,
                    employee_id = CurrentTerminalInfo.EmployeeID,
                    week_index = CommonAttribute.AnnualWeek,
                    use_date = today,
                    create_date = DateConvert.ToDataTimeString(now),
                    modify_date = DateConvert.ToDataTimeString(now),
                    status = 0,
                    int_date = DateConvert.ToIntDate(now),
                    boot_time = DateConvert.ToDataTimeString(now)
                };
                service.Add(null, null, record);
                CurrentTerminalInfo.OfficeCourseID = record.id;
            }
            officeDate = today;
            officeWatcher = new ProcessWatcher();
            officeWatcher.StartOffice();
        }

        private string officeDate;

        /// <summary>
        /// 当前节次的上课信息；record 为空时（课前、课间、下课）没有课程记录
        /// </summary>
        private void SetAttendClass(CourseChangeEventArgs e, CourseRecord record)
        {
            AttendClassInfo attend = new AttendClassInfo { CourseIndex = e.CourseIndex, ClassNodeStatus = e.ClassStatus };
            if (record != null)
            {
                attend.CourseRecordID = record.ID;
                attend.ClassAdjustID = record.ClassAdjustID;
                attend.ClassName = record.ClassName;
                attend.EmployeeID = record.EmployeeID;
                attend.EmployeeName = record.EmployeeName;
                attend.CourseID = record.PublicCourseID;
                attend.CourseName = record.CourseName;
                attend.GradeID = new ClassCourseService().GetGradeIDByClassAdjustID(null, null, record.ClassAdjustID);
            }
            CurrentTerminalInfo.AttendClassInfo = attend;
            BeginInvoke(new Action(NotifyStatus));
        }

        private void CloseSelTeacher()
        {
            if (selTeacher != null && !selTeacher.IsDisposed)
                selTeacher.Close();
            selTeacher = null;
        }
    }
}
