/*
 * Reads, clears and inserts the extended details of a terminal in the SQLite table
 * cc_terminal_info_extend. These cover the classroom, employee and school names, term dates and
 * week, class and grade, period and region. A lookup goes by terminal_info_id, turns only the
 * first matching row into a TerminalInfoExtend, and returns null when no row matches. Dates are
 * written in fixed text formats so they can be converted back to DateTime values when read.
 */
using VelnoRo.Model;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 终端扩展信息表访问接口
    /// </summary>
    public class TerminalInfoExtendService : ITerminalInfoExtendService
    {
        string tableName = "cc_terminal_info_extend";

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 读取本地终端扩展表信息
        /// </summary>
        /// <returns>终端扩展表信息实体类</returns>
        public TerminalInfoExtend GetTerminalInfoExtend(SQLiteHelper sqliteHelper, SQLiteConnection conn,string terminalInfoID)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            TerminalInfoExtend l_terminalInfoExtend = null;
            // Filters on terminal_info_id, escaped by SqlText. If several rows share that id, only
            // the first one returned is used.
            DataSet dst = sqliteHelper.ExecDataSet(conn,tableName, "select * from " + tableName + " where terminal_info_id='" + SqlText(terminalInfoID) + "';", 1);

            // When no row matches, the result stays null, so callers must check for null before
            // using it.
            if (dst.Tables[0].Rows.Count > 0)
            {
                l_terminalInfoExtend = new TerminalInfoExtend();
                // id, start_week and the date columns are converted without an emptiness check. An
                // empty or non-numeric id or start_week makes Convert.ToInt32 throw
                // FormatException.
                l_terminalInfoExtend.ID = Convert.ToInt32(dst.Tables[0].Rows[0]["id"].ToString());
                l_terminalInfoExtend.TerminalInfoID = dst.Tables[0].Rows[0]["terminal_info_id"].ToString();
                l_terminalInfoExtend.ClassRoomName = dst.Tables[0].Rows[0]["class_room_name"].ToString();
                l_terminalInfoExtend.EmployeeName = dst.Tables[0].Rows[0]["employee_name"].ToString();
                l_terminalInfoExtend.SchoolName = dst.Tables[0].Rows[0]["school_name"].ToString();
                l_terminalInfoExtend.AnnualID = dst.Tables[0].Rows[0]["annual_id"].ToString();
                // StartDate and EndDate are read back from the yyyy-MM-dd text written by
                // AddTerminalInfoExtend, so their time of day is midnight.
                l_terminalInfoExtend.StartDate = Convert.ToDateTime(dst.Tables[0].Rows[0]["start_date"]);
                l_terminalInfoExtend.EndDate = Convert.ToDateTime(dst.Tables[0].Rows[0]["end_date"]);
                l_terminalInfoExtend.StartWeek = Convert.ToInt32(dst.Tables[0].Rows[0]["start_week"].ToString());
                l_terminalInfoExtend.CreateDate = Convert.ToDateTime(dst.Tables[0].Rows[0]["create_date"]);
                l_terminalInfoExtend.ClassAdjustID = dst.Tables[0].Rows[0]["class_adjust_id"].ToString();
                l_terminalInfoExtend.ClassName = dst.Tables[0].Rows[0]["class_name"].ToString();
                l_terminalInfoExtend.GradeID = dst.Tables[0].Rows[0]["grade_id"].ToString();
                // period is optional. An empty or NULL column leaves the property at its default,
                // while the earlier fields are always assigned.
                if (!string.IsNullOrEmpty(dst.Tables[0].Rows[0]["period"].ToString()))
                {
                    l_terminalInfoExtend.period = Convert.ToInt32(dst.Tables[0].Rows[0]["period"].ToString());
                }
                if (dst.Tables[0].Rows[0]["province"] != null)
                {
                    l_terminalInfoExtend.Province = dst.Tables[0].Rows[0]["province"].ToString();
                }
                if (dst.Tables[0].Rows[0]["city"] != null)
                {
                    l_terminalInfoExtend.City = dst.Tables[0].Rows[0]["city"].ToString();
                }
                if (dst.Tables[0].Rows[0]["county"] != null)
                {
                    l_terminalInfoExtend.County = dst.Tables[0].Rows[0]["county"].ToString();
                }
            }
            return l_terminalInfoExtend;
        }

        /// <summary>
        /// 清空终端扩展信息表数据
        /// </summary>
        public void ClearTerminalInfoExtend(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Removes every row of the table with no condition.
            sqliteHelper.ExecuteSql(conn, tableName, "delete  from " + tableName, 1);
        }

        /// <summary>
        /// 新增终端扩展信息
        /// </summary>
        /// <param name="terminalInfoExtend">终端扩展实体类对像</param>
        /// <returns>插入结果 成功返回ID,失败返回空字符串</returns>
        public string AddTerminalInfoExtend(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalInfoExtend terminalInfoExtend)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // id is written as SQL NULL, which leaves its value to the table's own definition.
            // Start and end dates keep only the day (yyyy-MM-dd), while create_date keeps
            // milliseconds (yyyy-MM-dd HH:mm:ss.fff). The numeric start_week and period are
            // written as quoted strings.
            return sqliteHelper.ExecID(conn, tableName, "insert into " + tableName + " (id,terminal_info_id,class_room_name,employee_name,school_name,annual_id," +
                                                "start_date,end_date,start_week,create_date,class_adjust_id,class_name,grade_id,period,province,city,county) values(null,'" + SqlText(terminalInfoExtend.TerminalInfoID) + "','" + SqlText(terminalInfoExtend.ClassRoomName) + "','" + SqlText(terminalInfoExtend.EmployeeName) + "','" + SqlText(terminalInfoExtend.SchoolName) + "','" + SqlText(terminalInfoExtend.AnnualID) + "','" +
                                                terminalInfoExtend.StartDate.ToString("yyyy-MM-dd") + "','" + terminalInfoExtend.EndDate.ToString("yyyy-MM-dd") + "','" + terminalInfoExtend.StartWeek.ToString() + "','" + terminalInfoExtend.CreateDate.ToString("yyyy-MM-dd HH:mm:ss.fff") + "','" + SqlText(terminalInfoExtend.ClassAdjustID) + "','" + SqlText(terminalInfoExtend.ClassName) + "','" + SqlText(terminalInfoExtend.GradeID) + "','" + terminalInfoExtend.period.ToString() + "','" + SqlText(terminalInfoExtend.Province) + "','" + SqlText(terminalInfoExtend.City) + "','" + SqlText(terminalInfoExtend.County) + "');", 1);
        }
    }

}
