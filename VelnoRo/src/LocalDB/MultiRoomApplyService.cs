/*
 * Reads and clears rows of the cc_multiroom_apply table through a helper and connection supplied
 * by the caller. ClearApply deletes rows matching an optional date and course index.
 * GetCurrentApply reads with the same filter and, when nothing is found, falls back to the weekly
 * timetable in cc_class_course. Both build SQL by string concatenation, passing filter values
 * through EscapeSql first. Results come back as ClassCourse objects whose Category shows which
 * table they came from.
 */
using VelnoRo;
using VelnoRo.LocalDB.IServices;
using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
namespace VelnoRo.LocalDB
{
    public class MultiRoomApplyService : IMultiRoomApplyService
    {
        private string tableName = "cc_multiroom_apply";
        /// <summary>
        /// An empty or null filter is left out. With both left out, the where clause is only 1=1
        /// and every row in the table is deleted.
        /// </summary>
        public void ClearApply(SQLiteHelper sqliteHelper, SQLiteConnection conn, string appointDate, string courseIndex)
        {
            // A null helper is replaced with a new one, so callers may pass null. The same pattern
            // opens the other database methods in these services.
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            string whereParam = "where 1=1";
            if (!string.IsNullOrEmpty(appointDate))
            {
                whereParam += " and (appointment_date='" + EscapeSql(appointDate) + "')";
            }
            if (!string.IsNullOrEmpty(courseIndex))
            {
                whereParam += " and (course_index='" + EscapeSql(courseIndex) + "')";
            }
            sqliteHelper.ExecuteSql(conn, "delete from " + this.tableName + " " + whereParam + ";");
        }

        /// <summary>
        /// Returns apply rows for the date and course index with Category 1. Only when that query
        /// finds no rows does it query cc_class_course by weekIndex and courseIndex, ignoring
        /// appointDate, and return those rows with Category 0.
        /// </summary>
        public List<ClassCourse> GetCurrentApply(SQLiteHelper sqliteHelper, SQLiteConnection conn, string appointDate, string courseIndex, string weekIndex)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            string whereParam = "where 1=1";
            if (!string.IsNullOrEmpty(appointDate))
            {
                whereParam += " and (appointment_date='" + EscapeSql(appointDate) + "')";
            }
            if (!string.IsNullOrEmpty(courseIndex))
            {
                whereParam += " and (course_index='" + EscapeSql(courseIndex) + "')";
            }
            DataSet ds = sqliteHelper.ExecDataSet(conn, this.tableName ,"select * from "+this.tableName+" " + whereParam + ";", 1);
            List<ClassCourse> result = new List<ClassCourse>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                ClassCourse item = null;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    item = new ClassCourse();
                    // Apply rows get a fresh GUID on every call instead of a stored id, so IDs
                    // from this branch differ from one call to the next.
                    item.ID = Guid.NewGuid().ToString();
                    // A column holding the text "null" becomes an empty string. CourseIndex is
                    // parsed with Convert.ToInt32 instead, which throws if the column is not a
                    // number.
                    item.EmployeeID = row["employee_id"].ToString() == "null" ? "" : row["employee_id"].ToString();
                    item.EmployeeName = row["employee_name"].ToString() == "null" ? "" : row["employee_name"].ToString();
                    item.WeekIndex = row["week_index"].ToString();
                    item.CourseIndex = Convert.ToInt32(row["course_index"].ToString());
                    item.PublicCourseID = row["public_course_id"].ToString() == "null" ? "" : row["public_course_id"].ToString();
                    item.CourseName = row["course_name"].ToString() == "null" ? "" : row["course_name"].ToString();
                    item.ClassAdjustID = row["class_adjust_id"].ToString() == "null" ? "" : row["class_adjust_id"].ToString();
                    item.ClassName = row["class_name"].ToString() == "null" ? "" : row["class_name"].ToString();
                    item.ClassRoomID = row["class_room_id"].ToString() == "null" ? "" : row["class_room_id"].ToString();
                    item.ClassRoomName = row["class_room_name"].ToString() == "null" ? "" : row["class_room_name"].ToString();
                    item.Category = 1;
                    result.Add(item);
                }
            }
            else
            {
                // Unlike the first query, the fallback filters on weekIndex. Each result keeps the
                // timetable row's own id.
                DataSet ds2 = sqliteHelper.ExecDataSet(conn, "cc_class_course", "select * from cc_class_course where week_index='" + EscapeSql(weekIndex) + "' and course_index='" + EscapeSql(courseIndex) + "';", 1);
                if (ds2.Tables[0].Rows.Count > 0)
                {
                    ClassCourse item = null;
                    foreach (DataRow row in ds2.Tables[0].Rows)
                    {
                        item = new ClassCourse();
                        item.ID = row["id"].ToString();
                        item.EmployeeID = row["employee_id"].ToString() == "null" ? "" : row["employee_id"].ToString();
                        item.EmployeeName = row["employee_name"].ToString() == "null" ? "" : row["employee_name"].ToString();
                        item.WeekIndex = row["week_index"].ToString();
                        item.CourseIndex = Convert.ToInt32(row["course_index"].ToString());
                        item.PublicCourseID = row["public_course_id"].ToString() == "null" ? "" : row["public_course_id"].ToString();
                        item.CourseName = row["course_name"].ToString() == "null" ? "" : row["course_name"].ToString();
                        item.ClassAdjustID = row["class_adjust_id"].ToString() == "null" ? "" : row["class_adjust_id"].ToString();
                        item.ClassName = row["class_name"].ToString() == "null" ? "" : row["class_name"].ToString();
                        item.ClassRoomID = row["class_room_id"].ToString() == "null" ? "" : row["class_room_id"].ToString();
                        item.ClassRoomName = row["class_room_name"].ToString() == "null" ? "" : row["class_room_name"].ToString();
                        item.Category = 0;
                        result.Add(item);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b and stays inside its SQL literal. Null is
        /// passed through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
