using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 换课记录（cc_course_change_record）：0 调课，1 代课
    /// </summary>
    public class CourseChangeRecordService : ICourseChangeRecordService
    {
        public List<CourseChangeRecord> GetCourseChangeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            List<CourseChangeRecord> list = new List<CourseChangeRecord>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, "cc_course_change_record", "select * from cc_course_change_record order by id;");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(new CourseChangeRecord
                {
                    ID = Convert.ToInt32(dr["id"]),
                    TerminalInfoID = dr["terminal_info_id"].ToString(),
                    ChangeType = Convert.ToInt32(dr["change_type"]),
                    BeforeCourseID = dr["before_course_id"].ToString(),
                    BeforeEmployeeID = dr["before_employee_id"].ToString(),
                    CourseID = dr["course_id"].ToString(),
                    EmployeeID = dr["employee_id"].ToString(),
                    CreateDate = Convert.ToDateTime(dr["create_date"])
                });
            }
            return list;
        }

        public string AddCourseChangeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, CourseChangeRecord courseChangeRecord)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            sqliteHelper.ExecuteSql(conn, "insert into cc_course_change_record (id,terminal_info_id,change_type,before_course_id,before_employee_id,course_id,employee_id,create_date) values(null,@terminal_info_id,@change_type,@before_course_id,@before_employee_id,@course_id,@employee_id,@create_date);",
                new SQLiteParameter("@terminal_info_id", courseChangeRecord.TerminalInfoID), new SQLiteParameter("@change_type", courseChangeRecord.ChangeType),
                new SQLiteParameter("@before_course_id", courseChangeRecord.BeforeCourseID), new SQLiteParameter("@before_employee_id", courseChangeRecord.BeforeEmployeeID),
                new SQLiteParameter("@course_id", courseChangeRecord.CourseID), new SQLiteParameter("@employee_id", courseChangeRecord.EmployeeID),
                new SQLiteParameter("@create_date", DateConvert.ToDataTimeString(courseChangeRecord.CreateDate)));
            return sqliteHelper.ExecValue(conn, "select max(id) from cc_course_change_record;").ToString();
        }

        public void ClearCourseChangeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            sqliteHelper.ExecuteSql(conn, "cc_course_change_record", "delete from cc_course_change_record;");
        }
    }
}
