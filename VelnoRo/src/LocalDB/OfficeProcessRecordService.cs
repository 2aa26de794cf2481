/*
 * Reads, inserts, updates and deletes rows of cc_office_process_record, the per-process entries
 * that link to a course record through course_record_id. Get maps rows to OfficeProcessRecord
 * objects. BatchInsert passes a DataTable built from a list to SQLiteHelper.SaveDataTable.
 * BatchUpdate sends one concatenated script of update statements, and BatchDelete removes all
 * entries of the given course records.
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
    public class OfficeProcessRecordService : IOfficeProcessRecordService
    {
        private string tableName = "cc_office_process_record";
        /// <summary>
        /// When courseRecordID is null or empty, the filter is dropped and every row is returned.
        /// </summary>
        public List<OfficeProcessRecord> Get(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            string whereParam = "";
            if (!string.IsNullOrEmpty(courseRecordID))
            {
                whereParam += " and course_record_id='" + courseRecordID.Replace("'", "''") + "'";
            }

            List<OfficeProcessRecord> result = new List<OfficeProcessRecord>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, this.tableName, "select * from cc_office_process_record where 1=1 " + whereParam + ";", 1);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                OfficeProcessRecord item = null;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    item = new OfficeProcessRecord();
                    item.id = Guid.Parse(row["id"].ToString());
                    item.school_id = row["school_id"].ToString();
                    item.course_record_id = row["course_record_id"].ToString();
                    item.whitelist_id = row["whitelist_id"].ToString();
                    item.use_date = row["use_date"].ToString();
                    item.start_date = row["start_date"].ToString();
                    item.end_date = row["end_date"].ToString();
                    item.process_name = row["process_name"].ToString();
                    item.use_count = Convert.ToInt32(row["use_count"].ToString());
                    item.use_hours = Convert.ToDouble(row["use_hours"].ToString());
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// The DataTable's column names are the table's column names. The method returns whatever
        /// SaveDataTable returns, or returns 0 without touching the database when the list is null
        /// or empty.
        /// </summary>
        public int BatchInsert(SQLiteHelper sqliteHelper, SQLiteConnection conn, List<OfficeProcessRecord> lsUseRecord)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            if (lsUseRecord != null && lsUseRecord.Count > 0)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(String));
                dt.Columns.Add("school_id", typeof(String));
                dt.Columns.Add("course_record_id", typeof(String));
                dt.Columns.Add("whitelist_id", typeof(String));
                dt.Columns.Add("use_date", typeof(String));
                dt.Columns.Add("start_date", typeof(String));
                dt.Columns.Add("end_date", typeof(String));
                dt.Columns.Add("process_name", typeof(String));
                dt.Columns.Add("use_count", typeof(int));
                dt.Columns.Add("use_hours", typeof(String));
                DataRow dr = null;
                foreach (OfficeProcessRecord item in lsUseRecord)
                {
                    dr = dt.NewRow();
                    dr["id"] = item.id;
                    dr["school_id"] = item.school_id;
                    dr["course_record_id"] = item.course_record_id;
                    dr["whitelist_id"] = item.whitelist_id;
                    dr["use_date"] = item.use_date; ;
                    dr["start_date"] = item.start_date;
                    dr["end_date"] = item.end_date;
                    dr["process_name"] = item.process_name;
                    dr["use_count"] = item.use_count;
                    dr["use_hours"] = item.use_hours;
                    dt.Rows.Add(dr);
                }
                return sqliteHelper.SaveDataTable(conn, dt, "cc_office_process_record");
            }
            return 0;
        }

        public int BatchUpdate(SQLiteHelper sqliteHelper, SQLiteConnection conn, List<OfficeProcessRecord> lsUseRecord)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            if (lsUseRecord != null && lsUseRecord.Count > 0)
            {
                string sql = string.Empty;
                foreach (OfficeProcessRecord item in lsUseRecord)
                {
                    // Only end_date, use_count and use_hours change, and rows are matched by id.
                    // All the statements are sent together in a single ExecuteSql call.
                    sql += "update cc_office_process_record set end_date='" + (item.end_date == null ? null : item.end_date.Replace("'", "''")) + "',use_count='" + item.use_count.ToString() + "',use_hours='" + item.use_hours.ToString() + "' where id='" + item.id.ToString() + "';";
                }
                sqliteHelper.ExecuteSql(conn, this.tableName, sql, 1);

                // This count is the number of records in the list, not the number of rows the
                // updates changed.
                return lsUseRecord.Count;
            }
            return 0;
        }

        /// <summary>
        /// recordIDs goes inside in(...) unchanged, so it must already be a comma-separated list of
        /// quoted values such as 'a','b'. Every process entry whose course_record_id appears in
        /// that list is deleted.
        /// </summary>
        public void BatchDelete(SQLiteHelper sqliteHelper, SQLiteConnection conn, string recordIDs)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            sqliteHelper.ExecuteSql(conn, tableName, "delete from cc_office_process_record where course_record_id in (" + recordIDs + ");", 1);
        }
    }
}
