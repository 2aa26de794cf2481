using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 本终端的课表（cc_class_course）：category 0 为同步的课表，1 为多功能教室的预约
    /// </summary>
    public class ClassCourseService : IClassCourseService
    {
        private string tableName = "cc_class_course";

        private static List<ClassCourse> ToList(DataSet ds)
        {
            List<ClassCourse> list = new List<ClassCourse>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int courseIndex, periodIndex, category;
                int.TryParse(dr["course_index"].ToString(), out courseIndex);
                int.TryParse(dr["period_index"].ToString(), out periodIndex);
                int.TryParse(dr["category"].ToString(), out category);
                list.Add(new ClassCourse
                {
                    ID = dr["id"].ToString(),
                    GradeID = dr["grade_id"].ToString(),
                    ClassAdjustID = dr["class_adjust_id"].ToString(),
                    ClassName = dr["class_name"].ToString(),
                    EmployeeID = dr["employee_id"].ToString(),
                    EmployeeName = dr["employee_name"].ToString(),
                    StartWeek = dr["start_week"].ToString(),
                    EndWeek = dr["end_week"].ToString(),
                    WeekIndex = dr["week_index"].ToString(),
                    period_index = periodIndex,
                    CourseIndex = courseIndex,
                    PublicCourseID = dr["public_course_id"].ToString(),
                    CourseName = dr["course_name"].ToString(),
                    ClassRoomID = dr["class_room_id"].ToString(),
                    ClassRoomName = dr["class_room_name"].ToString(),
                    Remark = dr["remark"].ToString(),
                    Category = category
                });
            }
            return list;
        }

        /// <summary>
        /// 第 currentWeek 周、星期 weekIndex、第 courseIndex 节的课程；教师机只取本人的课，教室机只取本教室（或未指定教室）的课，
        /// 轮换课表只取本周期的课。courseIndexChange 大于 0（调课日）时，结果记在原节次 courseIndexChange 上。
        /// </summary>
        public List<ClassCourse> GetClassCourseByIndex(SQLiteHelper sqliteHelper, SQLiteConnection conn, int currentWeek, int weekIndex, int courseIndex, int courseIndexChange, string employeeID, string classRoomID, int? period_index)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            DataSet ds = sqliteHelper.ExecDataSet(conn, "select * from cc_class_course where start_week <= @week and end_week >= @week and week_index = @week_index and course_index = @course_index"
                + " and (@employee_id = '' or employee_id = @employee_id)"
                + " and (@class_room_id = '' or ifnull(class_room_id,'') = '' or class_room_id = @class_room_id)"
                + " and (@period_index is null or ifnull(period_index,0) = 0 or period_index = @period_index) order by category desc;",
                new SQLiteParameter("@week", currentWeek), new SQLiteParameter("@week_index", weekIndex), new SQLiteParameter("@course_index", courseIndex),
                new SQLiteParameter("@employee_id", employeeID ?? ""), new SQLiteParameter("@class_room_id", classRoomID ?? ""),
                new SQLiteParameter("@period_index", (object)period_index ?? DBNull.Value));
            List<ClassCourse> list = ToList(ds);
            if (courseIndexChange > 0)
                list.ForEach(c => c.CourseIndex = courseIndexChange);
            return list;
        }

        /// <summary>
        /// 课表中的教室
        /// </summary>
        public List<ComboBoxItem> GetClassRoomList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            List<ComboBoxItem> list = new List<ComboBoxItem>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select class_room_id, max(class_room_name) as class_room_name from cc_class_course where ifnull(class_room_id,'') != '' group by class_room_id order by class_room_name;");
            foreach (DataRow dr in ds.Tables[0].Rows)
                list.Add(new ComboBoxItem(dr["class_room_id"].ToString(), dr["class_room_name"].ToString()));
            return list;
        }

        /// <summary>
        /// 课表中的教师
        /// </summary>
        public List<ComboBoxItem> GetEmployeeList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            List<ComboBoxItem> list = new List<ComboBoxItem>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select employee_id, max(employee_name) as employee_name from cc_class_course where ifnull(employee_id,'') != '' group by employee_id order by employee_name;");
            foreach (DataRow dr in ds.Tables[0].Rows)
                list.Add(new ComboBoxItem(dr["employee_id"].ToString(), dr["employee_name"].ToString()));
            return list;
        }

        public int GetWeekCourseNum(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            return sqliteHelper.ExecValue(conn, "select COUNT(*) from cc_class_course where category = 0;");
        }

        /// <summary>
        /// 班级的课程，每门课程与教师一行；教师机只取本人的
        /// </summary>
        public List<ClassCourse> GetEmployeeListByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string classAdjustID, string employeeID)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            return ToList(sqliteHelper.ExecDataSet(conn, "select * from cc_class_course where class_adjust_id = @class_adjust_id and (@employee_id = '' or employee_id = @employee_id) group by public_course_id, employee_id order by week_index, course_index;",
                new SQLiteParameter("@class_adjust_id", classAdjustID ?? ""), new SQLiteParameter("@employee_id", employeeID ?? "")));
        }

        public List<ClassCourse> GetEmployeeListByCourseID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseid)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            return ToList(sqliteHelper.ExecDataSet(conn, "select * from cc_class_course where public_course_id = @course_id;", new SQLiteParameter("@course_id", courseid ?? "")));
        }

        public string GetGradeIDByClassAdjustID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string classAdjustID)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            DataSet ds = sqliteHelper.ExecDataSet(conn, "select grade_id from cc_class_course where class_adjust_id = @class_adjust_id limit 1;", new SQLiteParameter("@class_adjust_id", classAdjustID ?? ""));
            return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["grade_id"].ToString() : string.Empty;
        }

        public List<ClassCourse> GetAllList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            return ToList(sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_class_course;"));
        }

        public int BatchInsert(SQLiteHelper sqliteHelper, SQLiteConnection conn, List<ClassCourse> lsClassCourse)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            if (lsClassCourse == null || lsClassCourse.Count == 0) return 0;
            DataTable dt = new DataTable();
            foreach (string column in new[] { "id", "employee_id", "employee_name", "start_week", "end_week", "week_index", "course_index", "public_course_id", "course_name", "class_adjust_id", "class_name", "class_room_id", "class_room_name", "remark", "category", "grade_id", "period_index" })
                dt.Columns.Add(column);
            foreach (ClassCourse c in lsClassCourse)
                dt.Rows.Add(c.ID, c.EmployeeID, c.EmployeeName, c.StartWeek, c.EndWeek, c.WeekIndex, c.CourseIndex, c.PublicCourseID, c.CourseName, c.ClassAdjustID, c.ClassName, c.ClassRoomID, c.ClassRoomName, c.Remark, c.Category, c.GradeID, c.period_index);
            return sqliteHelper.SaveDataTable(conn, dt, tableName);
        }

        /// <summary>
        /// 清空某一类的课表
        /// </summary>
        public void ClearClassCourse(SQLiteHelper sqliteHelper, SQLiteConnection conn, int category)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            sqliteHelper.ExecuteSql(conn, "delete from cc_class_course where category = @category;", new SQLiteParameter("@category", category));
        }
    }
}
