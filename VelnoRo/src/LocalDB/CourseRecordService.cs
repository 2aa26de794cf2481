/*
 * Reads and writes course records in a local SQLite table by building SQL text and passing it,
 * with the caller's connection, to SQLiteHelper. Each public method takes an optional helper and
 * creates a new one when it is null. Connection handling is left to the caller. Text values go
 * through EscapeSql so embedded single quotes are doubled, and comma-separated id lists go through
 * QuoteIdList. The is_current flag links the methods: the archive updates set it to '0',
 * GetCourseRecordByArchive reads rows where it is '0' or NULL, and CourseRecordInvalid changes
 * only rows still marked '1'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public class CourseRecordService : ICourseRecordService
    {
        /// <summary>
        /// Passed to each SQLiteHelper call alongside the SQL, but every statement names
        /// cc_course_record itself, so changing this value does not redirect the queries.
        /// </summary>
        private string tableName = "cc_course_record";
        /// <summary>
        /// 获取课程记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CourseRecord GetCourseRecordByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id)
        {
            // A null helper is replaced by a new instance, the same pattern every method here
            // repeats; the connection is used exactly as given.
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            CourseRecord courseRecord = null;
            // The id is escaped and quoted; if several rows share it, only the first row is
            // mapped.
            DataSet dsCourseRecord = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_course_record where " +
                                                                        " cc_course_record.id = '" + EscapeSql(id) + "';");
            // When nothing matches, courseRecord stays null, so callers must check the result
            // before use.
            if (dsCourseRecord.Tables[0].Rows.Count > 0)
            {
                courseRecord = new CourseRecord();
                courseRecord.ID = dsCourseRecord.Tables[0].Rows[0]["id"].ToString();
                courseRecord.SchoolID = dsCourseRecord.Tables[0].Rows[0]["school_id"].ToString();
                courseRecord.AnnualID = dsCourseRecord.Tables[0].Rows[0]["annual_id"].ToString();
                courseRecord.ComputerID = dsCourseRecord.Tables[0].Rows[0]["computer_id"].ToString();
                courseRecord.ClassRoomID = dsCourseRecord.Tables[0].Rows[0]["class_room_id"].ToString();
                courseRecord.ClassAdjustID = dsCourseRecord.Tables[0].Rows[0]["class_adjust_id"].ToString();
                courseRecord.ClassName = dsCourseRecord.Tables[0].Rows[0]["class_name"].ToString();
                courseRecord.PublicCourseID = dsCourseRecord.Tables[0].Rows[0]["public_course_id"].ToString();
                courseRecord.EmployeeID = dsCourseRecord.Tables[0].Rows[0]["employee_id"].ToString();
                // week_index, course_index and status must hold integer text; an empty or
                // non-numeric value makes Convert.ToInt32 throw FormatException and the whole
                // lookup fails.
                courseRecord.WeekIndex = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["week_index"].ToString());
                courseRecord.CourseIndex = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["course_index"].ToString());
                courseRecord.UseDate = dsCourseRecord.Tables[0].Rows[0]["use_date"].ToString();
                courseRecord.CreateDate = dsCourseRecord.Tables[0].Rows[0]["create_date"].ToString();
                courseRecord.ModifyDate = dsCourseRecord.Tables[0].Rows[0]["modify_date"].ToString();
                courseRecord.CStatus = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["status"].ToString());
                courseRecord.CourseName = dsCourseRecord.Tables[0].Rows[0]["course_name"].ToString();
                courseRecord.EmployeeName = dsCourseRecord.Tables[0].Rows[0]["employee_name"].ToString();
                // is_current is the one integer column with a fallback: empty text, which a NULL
                // column yields through ToString, maps to 0, so NULL gives 0 and '1' gives 1.
                courseRecord.IsCurrent = dsCourseRecord.Tables[0].Rows[0]["is_current"].ToString().Length == 0 ? 0 : Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["is_current"].ToString());
            }

            return courseRecord;
        }

        /// <summary>
        /// 获取课程记录
        /// </summary>
        /// <param name="paramUseDate"></param>
        /// <param name="paramCourseIndex"></param>
        /// <returns></returns>
        public CourseRecord GetCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramUseDate, int paramCourseIndex)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            CourseRecord courseRecord = null;
            // Matches the date string exactly and the lesson index as quoted text, and leaves out
            // rows whose status is 2; of all matches only the first row is used.
            DataSet dsCourseRecord = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_course_record " +
                                                                        " where use_date= '" + EscapeSql(paramUseDate) + "' and course_index = '" + paramCourseIndex.ToString() + "' and status !=" + 2.ToString() + ";");
            if (dsCourseRecord.Tables[0].Rows.Count > 0)
            {
                courseRecord = new CourseRecord();
                courseRecord.ID = dsCourseRecord.Tables[0].Rows[0]["id"].ToString();
                courseRecord.SchoolID = dsCourseRecord.Tables[0].Rows[0]["school_id"].ToString();
                courseRecord.AnnualID = dsCourseRecord.Tables[0].Rows[0]["annual_id"].ToString();
                courseRecord.ComputerID = dsCourseRecord.Tables[0].Rows[0]["computer_id"].ToString();
                courseRecord.ClassRoomID = dsCourseRecord.Tables[0].Rows[0]["class_room_id"].ToString();
                courseRecord.ClassAdjustID = dsCourseRecord.Tables[0].Rows[0]["class_adjust_id"].ToString();
                courseRecord.ClassName = dsCourseRecord.Tables[0].Rows[0]["class_name"].ToString();
                courseRecord.PublicCourseID = dsCourseRecord.Tables[0].Rows[0]["public_course_id"].ToString();
                courseRecord.EmployeeID = dsCourseRecord.Tables[0].Rows[0]["employee_id"].ToString();
                courseRecord.WeekIndex = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["week_index"].ToString());
                courseRecord.CourseIndex = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["course_index"].ToString());
                courseRecord.UseDate = dsCourseRecord.Tables[0].Rows[0]["use_date"].ToString();
                courseRecord.CreateDate = dsCourseRecord.Tables[0].Rows[0]["create_date"].ToString();
                courseRecord.ModifyDate = dsCourseRecord.Tables[0].Rows[0]["modify_date"].ToString();
                courseRecord.CStatus = Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["status"].ToString());
                courseRecord.CourseName = dsCourseRecord.Tables[0].Rows[0]["course_name"].ToString();
                courseRecord.EmployeeName = dsCourseRecord.Tables[0].Rows[0]["employee_name"].ToString();
                courseRecord.IsCurrent = dsCourseRecord.Tables[0].Rows[0]["is_current"].ToString().Length == 0 ? 0 : Convert.ToInt32(dsCourseRecord.Tables[0].Rows[0]["is_current"].ToString());
            }

            return courseRecord;
        }


        public List<CourseRecord> GetCourseRecordByArchive(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            List<CourseRecord> list = new List<CourseRecord>();
            // Selects rows already marked off, meaning is_current is '0' or NULL, which matches
            // what ArchiveCourseRecord and ArchiveByNotToDay write.
            DataSet dsCourseRecord = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_course_record where is_current='0' or is_current is null;");
            // Unlike the single-row lookups, this checks for a missing data set or table first, so
            // an empty result gives an empty list rather than null or an exception.
            if (dsCourseRecord != null && dsCourseRecord.Tables.Count > 0 &&  dsCourseRecord.Tables[0].Rows.Count > 0)
            {
                CourseRecord courseRecord = null;
                foreach (DataRow row in dsCourseRecord.Tables[0].Rows)
                {
                    courseRecord = new CourseRecord();
                    courseRecord.ID = row["id"].ToString();
                    courseRecord.SchoolID = row["school_id"].ToString();
                    courseRecord.AnnualID = row["annual_id"].ToString();
                    courseRecord.ComputerID = row["computer_id"].ToString();
                    // Here the literal text "null" stored in these optional columns becomes an
                    // empty string; ID, SchoolID, AnnualID, ComputerID and the three date fields
                    // keep whatever text is stored.
                    courseRecord.ClassAdjustID = row["class_adjust_id"].ToString() == "null" ? "" : row["class_adjust_id"].ToString();
                    courseRecord.ClassName = row["class_name"].ToString() == "null" ? "" : row["class_name"].ToString();
                    courseRecord.PublicCourseID = row["public_course_id"].ToString() == "null" ? "" : row["public_course_id"].ToString();
                    courseRecord.EmployeeID = row["employee_id"].ToString() == "null" ? "" : row["employee_id"].ToString();
                    courseRecord.WeekIndex = Convert.ToInt32(row["week_index"].ToString());
                    courseRecord.CourseIndex = Convert.ToInt32(row["course_index"].ToString());
                    courseRecord.UseDate = row["use_date"].ToString();
                    courseRecord.CreateDate = row["create_date"].ToString();
                    courseRecord.ModifyDate = row["modify_date"].ToString();
                    courseRecord.CStatus = Convert.ToInt32(row["status"].ToString());
                    courseRecord.CourseName = row["course_name"].ToString() == "null" ? "" : row["course_name"].ToString();
                    courseRecord.EmployeeName = row["employee_name"].ToString() == "null" ? "" : row["employee_name"].ToString();
                    courseRecord.ClassRoomID = row["class_room_id"].ToString() == "null" ? "" : row["class_room_id"].ToString();
                    courseRecord.IsCurrent = row["is_current"].ToString().Length == 0 ? 0 : Convert.ToInt32(row["is_current"].ToString());
                    list.Add(courseRecord);
                }
            }

            return list;
        }

        /// <summary>
        /// 添加课程记录
        /// </summary>
        /// <param name="courseRecord"></param>
        public string AddCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, CourseRecord courseRecord)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Every value, numbers included, is written as a quoted literal. A null string field
            // becomes the empty literal '' because EscapeSql passes null through and C#
            // concatenation treats null as empty, so no NULL is ever written from here.
            string insertCmd = "insert into cc_course_record (" +
              "id,school_id,annual_id,computer_id,class_room_id,class_adjust_id,class_name,public_course_id,employee_id,week_index,course_index,use_date,create_date,modify_date,status,course_name,employee_name,is_current" +
            ") values(" +
              "'" + EscapeSql(courseRecord.ID) + "',"
                 + "'" + EscapeSql(courseRecord.SchoolID) + "',"
                 + "'" + EscapeSql(courseRecord.AnnualID) + "',"
                 + "'" + EscapeSql(courseRecord.ComputerID) + "',"
                 + "'" + EscapeSql(courseRecord.ClassRoomID) + "',"
                  + "'" + EscapeSql(courseRecord.ClassAdjustID) + "',"
                 + "'" + EscapeSql(courseRecord.ClassName) + "',"
                 + "'" + EscapeSql(courseRecord.PublicCourseID) + "',"
                 + "'" + EscapeSql(courseRecord.EmployeeID) + "',"
                 + "'" + courseRecord.WeekIndex.ToString() + "',"
                 + "'" + courseRecord.CourseIndex.ToString() + "',"
                 + "'" + EscapeSql(courseRecord.UseDate) + "',"
                 + "'" + EscapeSql(courseRecord.CreateDate) + "',"
                 + "'" + EscapeSql(courseRecord.ModifyDate) + "',"
                 + "'" + courseRecord.CStatus.ToString() + "',"
                 + "'" + EscapeSql(courseRecord.CourseName) + "',"
                 + "'" + EscapeSql(courseRecord.EmployeeName) + "',"
                 + "'" + courseRecord.IsCurrent.ToString() + "');";

            // The return value is whatever ExecID yields for this insert; this method adds nothing
            // to it.
            return sqliteHelper.ExecID(conn, tableName, insertCmd);
        }

        /// <summary>
        /// 所有课程下课
        /// </summary>
        public void ArchiveCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Clears is_current on every row with no condition. If both are needed, call
            // CourseRecordInvalid first, since it only touches rows still set to '1' and finds
            // none after this runs.
            sqliteHelper.ExecuteSql(conn, tableName, "update cc_course_record set is_current='0';");
        }

        /// <summary>
        /// 前一天所有课程下课
        /// </summary>
        public void ArchiveByNotToDay(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Compares use_date as text with the current time formatted yyyy-MM-dd. A stored date
            // in any other format, or with a time part, therefore counts as a different day and is
            // archived too, while rows for today keep their flag.
            sqliteHelper.ExecuteSql(conn, tableName, "update cc_course_record set is_current='0' where use_date !='" + DateConvert.CurrentTime.ToString("yyyy-MM-dd") + "';");
        }

        public void CourseRecordInvalid(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Marks only rows whose is_current is '1', writing the Invalid enum member's integer
            // value as quoted text.
            sqliteHelper.ExecuteSql(conn, tableName, "update cc_course_record set status ='" + ((int)ModelEnum.CourseRecordStatus.Invalid).ToString() + "' where is_current='1';");
        }

        /// <summary>
        /// 更新课程记录
        /// </summary>
        /// <param name="courseRecord"></param>
        public void UpdateCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, CourseRecord courseRecord)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Overwrites every column except id from the object, so fields left unset on it
            // replace the stored values. A null string becomes '' for the same reason as in
            // AddCourseRecord, and no row changes when the id is not found.
            sqliteHelper.ExecuteSql(conn, tableName, "update cc_course_record set school_id='" + EscapeSql(courseRecord.SchoolID) + "',"
                                                              + "annual_id='" + EscapeSql(courseRecord.AnnualID) + "',"
                                                              + "computer_id='" + EscapeSql(courseRecord.ComputerID) + "',"
                                                              + "class_room_id='" + EscapeSql(courseRecord.ClassRoomID) + "',"
                                                              + "class_adjust_id='" + EscapeSql(courseRecord.ClassAdjustID) + "',"
                                                              + "class_name='" + EscapeSql(courseRecord.ClassName) + "',"
                                                              + "public_course_id='" + EscapeSql(courseRecord.PublicCourseID) + "',"
                                                              + "course_name='" + EscapeSql(courseRecord.CourseName) + "',"
                                                              + "employee_id='" + EscapeSql(courseRecord.EmployeeID) + "',"
                                                              + "employee_name='" + EscapeSql(courseRecord.EmployeeName) + "',"
                                                              + "week_index='" + courseRecord.WeekIndex.ToString() + "',"
                                                              + "course_index='" + courseRecord.CourseIndex.ToString() + "',"
                                                              + "use_date='" + EscapeSql(courseRecord.UseDate) + "',"
                                                              + "create_date='" + EscapeSql(courseRecord.CreateDate) + "',"
                                                              + "modify_date='" + EscapeSql(courseRecord.ModifyDate) + "',"
                                                              + "status='" + courseRecord.CStatus.ToString() + "',"
                                                              + "is_current='" + courseRecord.IsCurrent.ToString()
                                                              + "' where id = '" + EscapeSql(courseRecord.ID) + "';");

        }

        /// <summary>
        /// 批量删除课程记录
        /// </summary>
        /// <param name="ids"></param>
        public void BatchDelCourseRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, string ids)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Unlike the other statements, this uses the ExecuteSql overload without the table
            // name. A null or empty ids string makes QuoteIdList return empty text, so the
            // statement ends with "in ()".
            sqliteHelper.ExecuteSql(conn, "delete from cc_course_record where id in (" + QuoteIdList(ids) + ");");
        }


        public void CourseRecordNormal(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Sets status to the Normal enum value for one id and leaves is_current untouched.
            sqliteHelper.ExecuteSql(conn, tableName, "update cc_course_record set status='" + ((int)ModelEnum.CourseRecordStatus.Normal).ToString() + "' where id = '" + EscapeSql(id) + "';");
        }

        /// <summary>
        /// 删除课程记录
        /// </summary>
        /// <param name="id"></param>
        public void Delete(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Deletes the single row with this id; an unknown id deletes nothing.
            sqliteHelper.ExecuteSql(conn, tableName, "delete from cc_course_record where id = '" + EscapeSql(id) + "';");
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal; for example,
            // it's becomes it''s. Null stays null, which the calling concatenation then turns into
            // empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>The comma-separated ids, each quoted for an SQL list.</summary>
        public static string QuoteIdList(string ids)
        {
            // Null or empty input returns an empty string, which leaves the caller's in list
            // empty.
            if (string.IsNullOrEmpty(ids))
            {
                return string.Empty;
            }

            List<string> quoted = new List<string>();
            foreach (string part in ids.Split(','))
            {
                string value = part.Trim();
                // Blank parts from doubled, leading or trailing commas are dropped.
                if (value.Length == 0)
                {
                    continue;
                }
                // A part already wrapped in single quotes is unwrapped and its doubled quotes
                // undone before escaping, so pre-quoted input is not quoted twice. For example,
                // the input a, 'b''c' ,,d trims to a, 'b''c', an empty part and d. The empty part
                // is skipped, and 'b''c' unwraps to b'c and is re-escaped, giving 'a','b''c','d'.
                if (value.Length >= 2 && value[0] == '\'' && value[value.Length - 1] == '\'')
                {
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                }
                // Each kept value is escaped and wrapped exactly once, so a lone quote character,
                // too short to unwrap, becomes ''''.
                quoted.Add("'" + EscapeSql(value) + "'");
            }
            return string.Join(",", quoted);
        }
    }
}
