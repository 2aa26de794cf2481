/*
 * Keeps heartbeat rows in cc_terminal_heartbeat, keyed by an integer day value int_date, with a
 * heartbeat count and integer flags enabled, is_used and is_upload. GetTerminalHeartbeat reads the
 * row for one day. Add and Update write all fields. DeleteByIntDate drops the days before a
 * cutoff. Check looks at the three most recent enabled days before a given day and reports whether
 * any of them was used.
 */
using System;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 心跳
    /// </summary>
    public class TerminalHeartbeatService : ITerminalHeartbeatService
    {
        /// <summary>
        /// Passed as the table argument to the helper. Each statement names cc_terminal_heartbeat
        /// in its own SQL text.
        /// </summary>
        private string tableName = "cc_class_time";

        /// <summary>
        /// 获取本地心跳记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>       
        /// <returns></returns>
        public TerminalHeartbeat GetTerminalHeartbeat(SQLiteHelper sqliteHelper, SQLiteConnection conn, int intDate)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            TerminalHeartbeat model = null;
            // int_date is compared against the quoted text of intDate; only the first returned row
            // is used.
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_terminal_heartbeat where  int_date = '" + intDate.ToString() + "';");
            // Assumes the helper returned at least one table. When no row exists for the day, null
            // is returned.
            if (ds.Tables[0].Rows.Count > 0)
            {
                model = new TerminalHeartbeat();
                model.ID = ds.Tables[0].Rows[0]["id"].ToString();
                // Numeric columns are parsed with Convert.ToInt32, so an empty or non-numeric
                // value throws FormatException.
                model.IntDate = Convert.ToInt32(ds.Tables[0].Rows[0]["int_date"].ToString());
                model.StartTime = ds.Tables[0].Rows[0]["start_time"].ToString();
                model.EndTime = ds.Tables[0].Rows[0]["end_time"].ToString();
                model.HeartbeatNum = Convert.ToInt32(ds.Tables[0].Rows[0]["heartbeat_num"].ToString());
                model.Enabled = Convert.ToInt32(ds.Tables[0].Rows[0]["enabled"].ToString());
                model.IsUsed = Convert.ToInt32(ds.Tables[0].Rows[0]["is_used"].ToString());
                model.IsUpload = Convert.ToInt32(ds.Tables[0].Rows[0]["is_upload"].ToString());
            }
            return model;
        }

        /// <summary>
        /// 添加本地心跳记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="heartbeat"></param>
        /// <returns></returns>
        public string Add(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalHeartbeat heartbeat)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Numbers are inserted as quoted text and strings are escaped. ID comes from the
            // caller and is not generated here.
            return sqliteHelper.ExecID(conn, tableName, "insert into cc_terminal_heartbeat (id,int_date,start_time,end_time,heartbeat_num,enabled,is_used,is_upload) values('"
                + EscapeSql(heartbeat.ID) + "','" + heartbeat.IntDate.ToString() + "','" + EscapeSql(heartbeat.StartTime) + "','" + EscapeSql(heartbeat.EndTime) + "','"
                + heartbeat.HeartbeatNum.ToString() + "','" + heartbeat.Enabled.ToString() + "','" + heartbeat.IsUsed.ToString() + "','"
                + heartbeat.IsUpload.ToString() + "');");
        }

        /// <summary>
        /// 更新本地心跳
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="heartbeat"></param>
        public void Update(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalHeartbeat heartbeat)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Rewrites every column, int_date included, of the row whose id matches. An id that
            // matches no row changes nothing.
            sqliteHelper.ExecuteSql(conn, tableName, "update cc_terminal_heartbeat set int_date='" + heartbeat.IntDate.ToString()
                + "',start_time='" + EscapeSql(heartbeat.StartTime)
                + "',end_time='" + EscapeSql(heartbeat.EndTime)
                + "',heartbeat_num='" + heartbeat.HeartbeatNum.ToString()
                + "',enabled='" + heartbeat.Enabled.ToString()
                + "',is_used='" + heartbeat.IsUsed.ToString()
                + "',is_upload='" + heartbeat.IsUpload.ToString()
                + "' where id = '" + EscapeSql(heartbeat.ID) + "';");
        }

        /// <summary>
        /// 根据心跳时间删除记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="intDate"></param>
        public void DeleteByIntDate(SQLiteHelper sqliteHelper, SQLiteConnection conn, int intDate)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Uses strict less-than, so the cutoff day is kept. For example, cutoff 20 removes 17,
            // 18 and 19, and keeps 20.
            sqliteHelper.ExecuteSql(conn, tableName, "delete from cc_terminal_heartbeat where int_date < " + intDate.ToString() + ";");
        }

        /// <summary>
        /// 检测心跳记录中最近三天的使用状态
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="intDate"></param>
        /// <returns></returns>
        public bool Check(SQLiteHelper sqliteHelper, SQLiteConnection conn, int intDate)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Selects only enabled rows strictly before intDate, newest first, at most three.
            string sql = "select * from cc_terminal_heartbeat where enabled = 1 and int_date < " + intDate.ToString() + " order by int_date desc Limit 3";
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, sql);
            // Fewer than three qualifying days returns true, so a short history always counts as
            // used.
            if (ds.Tables[0].Rows.Count == 3)
            {
                bool used = false;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // is_used is compared as text, so only exactly "1" counts.
                    if (dr["is_used"].ToString() == "1")
                    {
                        used = true;
                        break;
                    }
                }
                // Example: three earlier enabled days with is_used 0, 0, 1 give true; 0, 0, 0 give
                // false.
                return used;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes; a null ID or time is written as an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
