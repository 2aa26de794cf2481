/*
 * Reads, clears and inserts the terminal's registration record in the cc_terminal_info table,
 * copying each column into a TerminalInfo and back. Both readers take only the first row of their
 * query and turn the computer_type and room_type columns into integers, with empty values becoming
 * 0. GetTerminalInfo always returns an object, while GetTerminalInfoByID returns null when nothing
 * matches. Clearing and then adding leaves a single row, which is the row GetTerminalInfo reads.
 * As in the settings service, a null helper is replaced and text values are quoted through Escape.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;

namespace BelreLix
{
    /// <summary>
    /// 终端信息服务类
    /// </summary>
    public class TerminalInfoService: ITerminalInfoService
    {
        /// <summary>
        /// 获取终端信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public TerminalInfo GetTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            TerminalInfo terminalInfo = new TerminalInfo();
            // The query has no where or order clause, so with several rows, which one comes first
            // is not fixed.
            DataSet ds = sqliteHelper.ExecDataSet(conn, "select * from cc_terminal_info;");
            // On an empty table the fresh TerminalInfo is returned with its default fields, never
            // null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                terminalInfo.ID = ds.Tables[0].Rows[0]["id"].ToString();
                terminalInfo.SchoolID = ds.Tables[0].Rows[0]["school_id"].ToString();
                terminalInfo.Name = ds.Tables[0].Rows[0]["computer_name"].ToString();
                terminalInfo.Mac = ds.Tables[0].Rows[0]["mac_address"].ToString();
                terminalInfo.IP = ds.Tables[0].Rows[0]["ip_address"].ToString();
                terminalInfo.Version = ds.Tables[0].Rows[0]["computer_version"].ToString();
                terminalInfo.EmployeeID = ds.Tables[0].Rows[0]["employee_id"].ToString();
                // An empty or NULL computer_type gives 0 and text such as "2" gives 2, while
                // non-numeric text makes Convert.ToInt32 throw a FormatException.
                terminalInfo.Categroy = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["computer_type"].ToString()) ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["computer_type"].ToString());
                terminalInfo.ClassRoomID = ds.Tables[0].Rows[0]["class_room_id"].ToString();
                terminalInfo.CreateDate = ds.Tables[0].Rows[0]["create_date"].ToString();
                terminalInfo.ModifyDate = ds.Tables[0].Rows[0]["modify_date"].ToString();
                // room_type follows the same rule as computer_type: empty or NULL gives 0, and
                // anything else must parse as an integer.
                terminalInfo.RoomType = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["room_type"].ToString()) ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["room_type"].ToString());
            }
            return terminalInfo;
        }

        /// <summary>
        /// 根据ID获取终端信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public TerminalInfo GetTerminalInfoByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Starts as null so that an id with no row returns null, unlike GetTerminalInfo, which
            // returns an empty object.
            TerminalInfo terminalInfo =null;
            // The id is compared as quoted text, with any single quote doubled by Escape.
            DataSet ds = sqliteHelper.ExecDataSet(conn, "select * from cc_terminal_info where id='"+Escape(id)+"';");
            if (ds.Tables[0].Rows.Count > 0)
            {
                terminalInfo = new TerminalInfo();
                terminalInfo.ID = ds.Tables[0].Rows[0]["id"].ToString();
                terminalInfo.SchoolID = ds.Tables[0].Rows[0]["school_id"].ToString();
                terminalInfo.Name = ds.Tables[0].Rows[0]["computer_name"].ToString();
                terminalInfo.Mac = ds.Tables[0].Rows[0]["mac_address"].ToString();
                terminalInfo.IP = ds.Tables[0].Rows[0]["ip_address"].ToString();
                terminalInfo.Version = ds.Tables[0].Rows[0]["computer_version"].ToString();
                terminalInfo.EmployeeID = ds.Tables[0].Rows[0]["employee_id"].ToString();
                terminalInfo.Categroy = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["computer_type"].ToString()) ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["computer_type"].ToString());
                terminalInfo.ClassRoomID = ds.Tables[0].Rows[0]["class_room_id"].ToString();
                terminalInfo.CreateDate = ds.Tables[0].Rows[0]["create_date"].ToString();
                terminalInfo.ModifyDate = ds.Tables[0].Rows[0]["modify_date"].ToString();
                terminalInfo.RoomType = string.IsNullOrEmpty(ds.Tables[0].Rows[0]["room_type"].ToString()) ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0]["room_type"].ToString());
            }
            return terminalInfo;
        }

        /// <summary>
        /// 清除表cc_terminal_info
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        public void ClearTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Removes every row in the table. Calling it before AddTerminalInfo leaves only the
            // new record, which is then the row GetTerminalInfo returns.
            sqliteHelper.ExecuteSql(conn, "delete  from cc_terminal_info");
        }

        /// <summary>
        /// 添加TerminalInfo
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramTerminalInfo"></param>
        /// <returns></returns>
        public string AddTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalInfo paramTerminalInfo)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // The caller supplies the id, and ID is read first, so a null paramTerminalInfo throws
            // a NullReferenceException. Categroy is written into computer_type unquoted as a
            // number, while RoomType is written inside quotes, e.g. '3'. Name maps to
            // computer_name and Version to computer_version. Null text fields become empty
            // literals.
            return sqliteHelper.ExecID(conn, "insert into cc_terminal_info (id,school_id,computer_name,computer_version,computer_type,mac_address,ip_address,employee_id,class_room_id,create_date,modify_date,room_type) values('" + Escape(paramTerminalInfo.ID) + "','" + Escape(paramTerminalInfo.SchoolID) + "','" + Escape(paramTerminalInfo.Name) + "','" + Escape(paramTerminalInfo.Version) + "'," + paramTerminalInfo.Categroy.ToString() + ",'" + Escape(paramTerminalInfo.Mac) + "','" + Escape(paramTerminalInfo.IP) + "','" + Escape(paramTerminalInfo.EmployeeID) + "','" + Escape(paramTerminalInfo.ClassRoomID) + "','" + Escape(paramTerminalInfo.CreateDate) + "','" + Escape(paramTerminalInfo.ModifyDate) + "','" + paramTerminalInfo.RoomType.ToString() + "');");
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string Escape(string value)
        {
            // Same quote doubling as in ParamSetService: each ' becomes '', and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
