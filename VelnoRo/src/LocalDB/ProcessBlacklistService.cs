/*
 * Keeps the list of process names in cc_process_blacklist. GetList reads every row, BatchInsert
 * adds a list of entries through SQLiteHelper.SaveDataTable, and Clear deletes all rows. Calling
 * Clear before BatchInsert leaves the table holding only the new list.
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
    public class ProcessBlacklistService : IProcessBlacklistService
    {
        private string tableName = "cc_process_blacklist";

        /// <summary>
        /// No filter is applied. An empty table gives an empty list, not null.
        /// </summary>
        public List<ProcessBlacklist> GetList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            List<ProcessBlacklist> result = new List<ProcessBlacklist>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, this.tableName, "select * from " + this.tableName + ";", 1);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ProcessBlacklist item = null;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    item = new ProcessBlacklist();
                    item.id = row["id"].ToString();
                    item.process_name = row["process_name"].ToString();
                    item.create_date = row["create_date"].ToString();

                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns SaveDataTable's result, or returns 0 without a database call when the list is
        /// null or empty. Each id is written as the item holds it.
        /// </summary>
        public int BatchInsert(SQLiteHelper sqliteHelper, SQLiteConnection conn, List<ProcessBlacklist> lsRecord)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            if (lsRecord != null && lsRecord.Count > 0)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(String));
                dt.Columns.Add("process_name", typeof(String));
                dt.Columns.Add("create_date", typeof(String));

                DataRow dr = null;
                foreach (ProcessBlacklist item in lsRecord)
                {
                    dr = dt.NewRow();
                    dr["id"] = item.id;
                    dr["process_name"] = item.process_name;
                    dr["create_date"] = item.create_date;

                    dt.Rows.Add(dr);
                }
                return sqliteHelper.SaveDataTable(conn, dt, "cc_process_blacklist");
            }
            return 0;
        }

        public void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Uses the two-argument ExecuteSql, which takes no table name, as ClearApply does.
            sqliteHelper.ExecuteSql(conn, "delete from cc_process_blacklist;");
        }
    }
}
