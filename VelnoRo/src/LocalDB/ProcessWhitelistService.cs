/*
 * Keeps the local process whitelist in the SQLite table cc_process_whitelist. GetList reads every
 * row into ProcessWhitelist objects, BatchInsert saves a list through a DataTable and
 * SQLiteHelper.SaveDataTable, and Clear deletes all rows. BatchInsert issues no delete itself, so
 * a caller that wants to replace the list calls Clear before it on the same connection.
 */
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 过程统计白名单
    /// </summary>
    public class ProcessWhitelistService : IProcessWhitelistService
    {
        /// <summary>
        /// Table name passed to ExecDataSet in GetList. The SQL text names the same table itself.
        /// </summary>
        private string tableName = "cc_process_whitelist";

        /// <summary>
        /// 获取记录
        /// </summary>
        public List<ProcessWhitelist> GetList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            List<ProcessWhitelist> modelList = new List<ProcessWhitelist>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_process_whitelist;");
            // A missing data set, a missing table or no rows give an empty list, never null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ProcessWhitelist model = null;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    model = new ProcessWhitelist();
                    // All three fields are copied as text with no conversion, so a database NULL
                    // becomes an empty string.
                    model.id = dr["id"].ToString();
                    model.process_name = dr["process_name"].ToString();
                    model.create_date = dr["create_date"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 批量写入记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="lsRecord"></param>
        /// <returns></returns>
        public int BatchInsert(SQLiteHelper sqliteHelper, SQLiteConnection conn, List<ProcessWhitelist> lsRecord)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Null or empty input writes nothing and returns 0; otherwise the result is whatever
            // SaveDataTable returns.
            if (lsRecord != null && lsRecord.Count > 0)
            {
                // The column names must match cc_process_whitelist, the table name passed to
                // SaveDataTable.
                DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("process_name", typeof(string));
                dt.Columns.Add("create_date", typeof(string));
                DataRow dr = null;
                foreach (ProcessWhitelist model in lsRecord)
                {
                    dr = dt.NewRow();
                    dr["id"] = model.id;
                    dr["process_name"] = model.process_name;
                    dr["create_date"] = model.create_date;
                    dt.Rows.Add(dr);
                }
                return (sqliteHelper.SaveDataTable(conn, dt, "cc_process_whitelist"));
            }
            return 0;
        }

        /// <summary>
        /// 清除记录
        /// </summary>
        public void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Removes every whitelist row, using the ExecuteSql overload that takes no table name.
            sqliteHelper.ExecuteSql(conn, "delete from cc_process_whitelist;");
        }
    }
}
