/*
 * Keeps recent machine-health samples (CPU, memory, disk, network) in the cc_client_info table.
 * Add stamps each sample with the local time, DeleteOneHour drops samples more than an hour old,
 * and GetLastInfo and GetLastTwoInfo read the newest rows back. Each method builds its own
 * SQLiteHelper when handed null and works on the caller's connection. Ordering and the cutoff both
 * rely on the shared yyyy-MM-dd HH:mm:ss text format.
 */
using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace VelnoRo.LocalDB.Services
{
    public class ClientInfoService : IClientInfoService
    {
        /// <summary>
        /// Passed to the helper alongside each statement, but the SQL text names the table
        /// directly, so renaming the table means editing both.
        /// </summary>
        private string tableName = "cc_client_info";

        #region 新增记录
        public string Add(SQLiteHelper sqliteHelper, SQLiteConnection conn, ClientInfo clientInfo)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Only HarddiskInfo has its single quotes doubled, so that text stays inside its
            // quoted literal; a null HarddiskInfo is stored as empty text.
            return sqliteHelper.ExecID(conn, tableName, "insert into cc_client_info (id,cpu_load,memory_load,cpu_temperature,harddisk_temperature,upload_speed,download_speed,harddisk_info,create_date) values(null,'" + clientInfo.CpuLoad.ToString() + "','" + clientInfo.MemoryLoad.ToString() + "','" + clientInfo.CpuTemperature.ToString() + "','" + clientInfo.HarddiskTemperature.ToString() + "','" + clientInfo.UploadSpeed.ToString() + "','" + clientInfo.DownloadSpeed.ToString() + "','" + (clientInfo.HarddiskInfo ?? "").Replace("'", "''") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');", 1);
        }
        #endregion

        #region 删除一小时前的记录
        /// <summary>
        /// 删除一小时前的记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public int DeleteOneHour(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Returned as 0 when the delete throws; otherwise it holds whatever ExecValue
            // returned.
            int code = 0;
            try
            {
                // Comparing the text works as comparing times because every field is zero-padded
                // and ordered from year to second; for example, at 14:05:00 the cutoff is 13:05:00
                // that day, and a row stamped 13:04:59 is deleted.
                code = sqliteHelper.ExecValue(conn, "delete from cc_client_info where create_date < '" + DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss") + "';");
            }
            catch (Exception sysErr)
            {
                // The exception is logged here and not rethrown.
                CommonMethod.WriteLogErr("开始删除一小时前的数据异常，" + sysErr.Message);
            }
            return code;
        }
        #endregion

        #region 获取最后一条终端信息
        /// <summary>
        /// 获取最后一条终端信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public ClientInfo GetLastInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            ClientInfo info = null;
            // Rows are sorted newest first by the create_date text and limited to one; rows
            // stamped in the same second tie, so this query does not fix which of them comes back.
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_client_info order by create_date desc LIMIT 1", 1);
            // With no rows, info stays null and null is returned.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    info = new ClientInfo();
                    // Each Parse throws FormatException when a stored column does not hold a
                    // number, for example an empty value.
                    info.ID = int.Parse(row["id"].ToString());
                    info.CpuLoad = float.Parse(row["cpu_load"].ToString());
                    info.CpuTemperature = float.Parse(row["cpu_temperature"].ToString());
                    info.MemoryLoad = double.Parse(row["memory_load"].ToString());
                    info.HarddiskTemperature = float.Parse(row["harddisk_temperature"].ToString());
                    info.HarddiskInfo = row["harddisk_info"].ToString();
                    info.UploadSpeed = double.Parse(row["upload_speed"].ToString());
                    info.DownloadSpeed = double.Parse(row["download_speed"].ToString());
                    info.CreateDate = row["create_date"].ToString();
                }
            }
            return info;
        }
        #endregion

        #region 获取最后2条终端信息
        /// <summary>
        /// 获取最后2条终端信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        public List<ClientInfo> GetLastTwoInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            List<ClientInfo> ret = new List<ClientInfo>();
            ClientInfo info = null;
            // Returns up to two rows, newest first, so index 0 is the latest sample and index 1,
            // when present, is the one before it.
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_client_info order by create_date desc LIMIT 2", 1);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    info = new ClientInfo();
                    info.ID = int.Parse(row["id"].ToString());
                    info.CpuLoad = float.Parse(row["cpu_load"].ToString());
                    info.CpuTemperature = float.Parse(row["cpu_temperature"].ToString());
                    info.MemoryLoad = double.Parse(row["memory_load"].ToString());
                    info.HarddiskTemperature = float.Parse(row["harddisk_temperature"].ToString());
                    info.HarddiskInfo = row["harddisk_info"].ToString();
                    info.UploadSpeed = double.Parse(row["upload_speed"].ToString());
                    info.DownloadSpeed = double.Parse(row["download_speed"].ToString());
                    info.CreateDate = row["create_date"].ToString();
                    ret.Add(info);
                }
            }
            // The result is an empty list, never null, when the table has no rows.
            return ret;
        }
        #endregion

    }
}
