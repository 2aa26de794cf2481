/*
 * Stores hardware inventory rows for terminals in the local cc_terminal_hardware_info table.
 * GetTerminalHardwareInfo returns the first row for a terminal_info_id as a TerminalHardwareInfo.
 * AddTerminalHardwareInfo inserts all fourteen fields as quoted text. ClearTerminalHardwareInfo
 * deletes every row. Add only inserts, and the read takes just the first row found, so a caller
 * refreshing a terminal's data can call Clear first.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 硬件资产
    /// </summary>
    public class TerminalHardwareInfoService : ITerminalHardwareInfoService
    {
        /// <summary>
        /// Table name passed to the helper in each call. The SQL text names the same table itself.
        /// </summary>
        string tableName = "cc_terminal_hardware_info";

        #region 终端硬件信息

        /// <summary>
        /// 获取本地硬件信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>      
        /// <returns></returns>
        public Model.TerminalHardwareInfo GetTerminalHardwareInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn, string terminalInfoID)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // The model is created before the query, so when no row exists the caller gets an
            // unfilled object, not null.
            Model.TerminalHardwareInfo model = new Model.TerminalHardwareInfo();
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_terminal_hardware_info where terminal_info_id='" + EscapeSql(terminalInfoID) + "';");
            // Assumes ExecDataSet returned a data set that has at least one table.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first matching row is read. Every column is copied as text, so a
                // database NULL becomes an empty string.
                model.id = ds.Tables[0].Rows[0]["id"].ToString();
                model.terminal_info_id = ds.Tables[0].Rows[0]["terminal_info_id"].ToString();
                model.memory_size = ds.Tables[0].Rows[0]["memory_size"].ToString();
                model.memory_manufacturer = ds.Tables[0].Rows[0]["memory_manufacturer"].ToString();
                model.disk_info = ds.Tables[0].Rows[0]["disk_info"].ToString();
                model.cpu_info = ds.Tables[0].Rows[0]["cpu_info"].ToString();
                model.cpu_thread = ds.Tables[0].Rows[0]["cpu_thread"].ToString();
                model.board_info = ds.Tables[0].Rows[0]["board_info"].ToString();
                model.bios_ver = ds.Tables[0].Rows[0]["bios_ver"].ToString();
                model.video_name = ds.Tables[0].Rows[0]["video_name"].ToString();
                model.monitor_name = ds.Tables[0].Rows[0]["monitor_name"].ToString();
                model.screen_size = ds.Tables[0].Rows[0]["screen_size"].ToString();
                model.create_date = ds.Tables[0].Rows[0]["create_date"].ToString();
                model.modify_date = ds.Tables[0].Rows[0]["modify_date"].ToString();
            }
            return model;
        }

        /// <summary>
        /// 清除记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        public void ClearTerminalHardwareInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Deletes the hardware rows of all terminals, not just one terminal's rows.
            sqliteHelper.ExecuteSql(conn, tableName, "delete  from cc_terminal_hardware_info;");
        }

        /// <summary>
        /// 添加本地硬件信息
        /// </summary>
        /// <param name="paramTerminalHardwareInfo"></param>
        public string AddTerminalHardwareInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn, Model.TerminalHardwareInfo paramTerminalHardwareInfo)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Every value, including id and both dates, is escaped and quoted as text, and a null
            // field is stored as an empty string rather than NULL. The result is whatever ExecID
            // returns.
            return sqliteHelper.ExecID(conn, tableName, "insert into cc_terminal_hardware_info (id,terminal_info_id,memory_size,memory_manufacturer,disk_info,cpu_info,cpu_thread,board_info,bios_ver,video_name,monitor_name,screen_size,create_date,modify_date) values('" + EscapeSql(paramTerminalHardwareInfo.id) + "','" + EscapeSql(paramTerminalHardwareInfo.terminal_info_id) + "','" + EscapeSql(paramTerminalHardwareInfo.memory_size) + "','" + EscapeSql(paramTerminalHardwareInfo.memory_manufacturer) + "','" + EscapeSql(paramTerminalHardwareInfo.disk_info) + "','" + EscapeSql(paramTerminalHardwareInfo.cpu_info) + "','" + EscapeSql(paramTerminalHardwareInfo.cpu_thread) + "','" + EscapeSql(paramTerminalHardwareInfo.board_info) + "','" + EscapeSql(paramTerminalHardwareInfo.bios_ver) + "','" + EscapeSql(paramTerminalHardwareInfo.video_name) + "','" + EscapeSql(paramTerminalHardwareInfo.monitor_name) + "','" + EscapeSql(paramTerminalHardwareInfo.screen_size) + "','" + EscapeSql(paramTerminalHardwareInfo.create_date) + "','" + EscapeSql(paramTerminalHardwareInfo.modify_date) + "');");
        }

        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes; for example, a disk label a'b is written as a''b.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
