/*
 * Keeps the local terminal's own record in the SQLite table cc_terminal_info, with methods to read
 * it, look one up by id, clear the table and insert a row. Both read methods turn only the first
 * returned row into a TerminalInfo, but they differ when nothing is found. GetTerminalInfo returns
 * an empty object in that case, and GetTerminalInfoByID returns null. Text fields are escaped with
 * SqlText before they are embedded in the SQL.
 */
using VelnoRo.Model;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 终端信息表访问接口
    /// </summary>
    public class TerminalInfoService : ITerminalInfoService
    {
        string tableName = "cc_terminal_info";

        /// <summary>
        /// Doubles each single quote so a value fits inside a quoted SQL literal; a null value
        /// becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 读取本地终端信息表信息
        /// </summary>
        /// <returns>终端信息表信息实体类</returns>
        public TerminalInfo GetTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // The object is created before the query, so an empty table still returns a
            // TerminalInfo with every property at its default, not null. Callers therefore cannot
            // use a null check to detect a missing terminal.
            TerminalInfo l_TerminalInfo = new TerminalInfo();
            // The query has no filter and no ordering, so if the table holds several rows, the
            // first one SQLite returns is used. Calling ClearTerminalInfo before AddTerminalInfo
            // keeps the table at one row.
            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName, "select * from " + tableName + ";", 1);

            if (dst.Tables[0].Rows.Count > 0)
            {
                l_TerminalInfo.ID = dst.Tables[0].Rows[0]["id"].ToString();
                l_TerminalInfo.SchoolID = dst.Tables[0].Rows[0]["school_id"].ToString();
                l_TerminalInfo.Name = dst.Tables[0].Rows[0]["computer_name"].ToString();
                l_TerminalInfo.Mac = dst.Tables[0].Rows[0]["mac_address"].ToString();
                l_TerminalInfo.IP = dst.Tables[0].Rows[0]["ip_address"].ToString();
                l_TerminalInfo.Version = dst.Tables[0].Rows[0]["computer_version"].ToString();
                l_TerminalInfo.EmployeeID = dst.Tables[0].Rows[0]["employee_id"].ToString();
                // Categroy comes from computer_type and RoomType from room_type. Both fall back to
                // 0 when the column is empty or NULL, and any other non-numeric text throws.
                l_TerminalInfo.Categroy = string.IsNullOrEmpty(dst.Tables[0].Rows[0]["computer_type"].ToString()) ? 0 : Convert.ToInt32(dst.Tables[0].Rows[0]["computer_type"].ToString());
                l_TerminalInfo.ClassRoomID = dst.Tables[0].Rows[0]["class_room_id"].ToString();
                l_TerminalInfo.CreateDate = dst.Tables[0].Rows[0]["create_date"].ToString();
                l_TerminalInfo.ModifyDate = dst.Tables[0].Rows[0]["modify_date"].ToString();
                l_TerminalInfo.RoomType = string.IsNullOrEmpty(dst.Tables[0].Rows[0]["room_type"].ToString()) ? 0 : Convert.ToInt32(dst.Tables[0].Rows[0]["room_type"].ToString());
                if (dst.Tables[0].Rows[0]["school_code"] != null)
                {
                    l_TerminalInfo.SchoolCode = dst.Tables[0].Rows[0]["school_code"].ToString();
                }
            }
            return l_TerminalInfo;
        }

        /// <summary>
        /// Uses the same column mapping as GetTerminalInfo, matched on id as text.
        /// </summary>
        public TerminalInfo GetTerminalInfoByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Stays null when no row has this id, which is how callers can tell a miss from a hit.
            TerminalInfo l_TerminalInfo = null;
            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName, "select * from " + tableName + " where id='" + SqlText(id) + "';", 1);

            if (dst.Tables[0].Rows.Count > 0)
            {

                l_TerminalInfo = new TerminalInfo();
                l_TerminalInfo.ID = dst.Tables[0].Rows[0]["id"].ToString();
                l_TerminalInfo.SchoolID = dst.Tables[0].Rows[0]["school_id"].ToString();
                l_TerminalInfo.Name = dst.Tables[0].Rows[0]["computer_name"].ToString();
                l_TerminalInfo.Mac = dst.Tables[0].Rows[0]["mac_address"].ToString();
                l_TerminalInfo.IP = dst.Tables[0].Rows[0]["ip_address"].ToString();
                l_TerminalInfo.Version = dst.Tables[0].Rows[0]["computer_version"].ToString();
                l_TerminalInfo.EmployeeID = dst.Tables[0].Rows[0]["employee_id"].ToString();
                l_TerminalInfo.Categroy = string.IsNullOrEmpty(dst.Tables[0].Rows[0]["computer_type"].ToString()) ? 0 : Convert.ToInt32(dst.Tables[0].Rows[0]["computer_type"].ToString());
                l_TerminalInfo.ClassRoomID = dst.Tables[0].Rows[0]["class_room_id"].ToString();
                l_TerminalInfo.CreateDate = dst.Tables[0].Rows[0]["create_date"].ToString();
                l_TerminalInfo.ModifyDate = dst.Tables[0].Rows[0]["modify_date"].ToString();
                l_TerminalInfo.RoomType = string.IsNullOrEmpty(dst.Tables[0].Rows[0]["room_type"].ToString()) ? 0 : Convert.ToInt32(dst.Tables[0].Rows[0]["room_type"].ToString());
                if (dst.Tables[0].Rows[0]["school_code"] != null)
                {
                    l_TerminalInfo.SchoolCode = dst.Tables[0].Rows[0]["school_code"].ToString();
                }
            }
            return l_TerminalInfo;
        }

        /// <summary>
        /// 清空本地终端信息表数据
        /// </summary>
        public void ClearTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Deletes every row. This ExecuteSql overload takes only the connection and the SQL,
            // with no table name or trailing argument.
            sqliteHelper.ExecuteSql(conn, "delete  from " + tableName);
        }

        /// <summary>
        /// 新增本地终端信息
        /// </summary>
        /// <param name="paramTerminalInfo">本地终端信息实体类对像</param>
        /// <returns>插入结果 成功返回ID,失败返回空字符串</returns>
        public string AddTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalInfo paramTerminalInfo)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // The caller provides the id. Categroy goes into computer_type unquoted, while
            // RoomType goes into room_type quoted, so Categroy 1 and RoomType 2 produce ,1, and
            // '2' in the values list. Name is stored in computer_name and Version in
            // computer_version.
            return sqliteHelper.ExecID(conn, "insert into " + tableName + " (id,school_id,computer_name,computer_version,computer_type," +
                "mac_address,ip_address,employee_id,class_room_id,create_date,modify_date,room_type,school_code) values('" + 
                SqlText(paramTerminalInfo.ID) + "','" + SqlText(paramTerminalInfo.SchoolID) + "','" + SqlText(paramTerminalInfo.Name) + "','" + SqlText(paramTerminalInfo.Version) + "'," + paramTerminalInfo.Categroy.ToString() + ",'" +
                SqlText(paramTerminalInfo.Mac) + "','" + SqlText(paramTerminalInfo.IP) + "','" + SqlText(paramTerminalInfo.EmployeeID) + "',"+
                "'" + SqlText(paramTerminalInfo.ClassRoomID) + "','" + SqlText(paramTerminalInfo.CreateDate) + "'," + "'" + SqlText(paramTerminalInfo.ModifyDate) + "','" + paramTerminalInfo.RoomType.ToString() + "','" + SqlText(paramTerminalInfo.SchoolCode) + "');");
        }
    }

}
