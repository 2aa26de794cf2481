/*
 * Reads and writes rows of the local SQLite table cc_process_record, where each row holds one
 * process usage entry tied to a course record and, optionally, to a whitelist entry. Inserts build
 * a DataTable column by column and pass it to SQLiteHelper.SaveDataTable. Updates and deletes
 * build SQL text and pass it to SQLiteHelper.ExecuteSql. Reads turn each row of the first result
 * table into a ProcessRecord. Every method takes the helper and an open connection from the
 * caller, and creates a new SQLiteHelper when the helper is null, so this class keeps no
 * connection state. Single values are escaped and quoted; IN-list arguments must arrive already
 * formatted.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 过程统计记录
    /// </summary>
    public class ProcessRecordService : IProcessRecordService
    {
        /// <summary>
        /// Table name passed to the helper along with each query. The SQL text also names
        /// cc_process_record directly, so the two must be changed together.
        /// </summary>
        private string tableName = "cc_process_record";

        /// <summary>
        /// 批量写入记录表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="lsUseRecord"></param>
        /// <returns></returns>
        public int BatchInsert(SQLiteHelper sqliteHelper, SQLiteConnection conn, List<ProcessRecord> lsUseRecord)
        {
            // A null helper is replaced by a new one. The connection is still owned by the caller
            // and is passed through unchanged.
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // A null or empty list writes nothing and returns 0.
            if (lsUseRecord != null && lsUseRecord.Count > 0)
            {
                // The column names must match the columns of cc_process_record, because the table
                // is saved under that name. Every column is declared as string.
                DataTable dt = new DataTable();
                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("school_id", typeof(string));
                dt.Columns.Add("course_record_id", typeof(string));
                dt.Columns.Add("whitelist_id", typeof(string));
                dt.Columns.Add("use_date", typeof(string));
                dt.Columns.Add("start_date", typeof(string));
                dt.Columns.Add("end_date", typeof(string));
                dt.Columns.Add("process_name", typeof(string));
                dt.Columns.Add("use_hours", typeof(string));
                DataRow dr = null;
                // Adds one row per record, in list order. Ids are not checked for duplicates here.
                foreach (ProcessRecord model in lsUseRecord)
                {
                    dr = dt.NewRow();
                    dr["id"] = model.id;
                    dr["school_id"] = model.school_id;
                    dr["course_record_id"] = model.course_record_id;
                    dr["whitelist_id"] = model.whitelist_id;
                    dr["use_date"] = model.use_date;
                    dr["start_date"] = model.start_date;
                    dr["end_date"] = model.end_date;
                    dr["process_name"] = model.process_name;
                    dr["use_hours"] = model.use_hours;
                    dt.Rows.Add(dr);
                }
                // Returns whatever SaveDataTable reports, which is not necessarily the list count.
                return (sqliteHelper.SaveDataTable(conn, dt, "cc_process_record"));
            }
            return 0;
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        /// <param name="lsUseRecord"></param>
        /// <returns></returns>
        public int BatchUpdate(SQLiteHelper sqliteHelper, SQLiteConnection conn, List<ProcessRecord> lsUseRecord)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            if (lsUseRecord != null && lsUseRecord.Count > 0)
            {
                // All the updates are joined into one SQL string, separated by semicolons, and
                // sent in a single ExecuteSql call.
                StringBuilder sbSql = new StringBuilder();
                foreach (var record in lsUseRecord)
                {
                    // Only end_date and use_hours change, and rows are matched by id. Example: id
                    // X, end_date '10:05' and use_hours 1.5 give update cc_process_record set
                    // end_date='10:05',use_hours='1.5' where id='X';. use_hours goes through
                    // double.ToString, so its text follows the current culture's number format.
                    sbSql.Append("update cc_process_record set end_date='" + EscapeSql(record.end_date) + "',use_hours='" + record.use_hours.ToString() + "' where id='" + record.id.ToString() + "';");
                }
                sqliteHelper.ExecuteSql(conn, tableName, sbSql.ToString());
                // Returns the number of statements built, not a row count reported by the
                // database.
                return lsUseRecord.Count;
            }
            return 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public void BatchRemove(SQLiteHelper sqliteHelper, SQLiteConnection conn, string ids)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // ids is placed unchanged inside IN (...), so the caller must pass values that are
            // already quoted and comma-separated, such as 'a','b'.
            sqliteHelper.ExecuteSql(conn, tableName, "delete from cc_process_record where id in (" + ids + ");");
        }

        /// <summary>
        /// 查找获取数据列表
        /// </summary>
        public List<ProcessRecord> GetList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Reads the whole table with no filter.
            string sql = "select * from cc_process_record; ";
            List<ProcessRecord> modelList = new List<ProcessRecord>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, sql);
            // A missing data set, a missing table or no rows all give an empty list, never null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ProcessRecord model = null;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    model = new ProcessRecord();
                    // The id text must be a form that Guid accepts. Any other text throws
                    // FormatException and ends the whole read.
                    model.id = new Guid(dr["id"].ToString());
                    model.school_id = dr["school_id"].ToString();
                    model.course_record_id = dr["course_record_id"].ToString();
                    // An empty value and the literal text null both become "", so callers see a
                    // single form meaning no whitelist entry.
                    model.whitelist_id = dr["whitelist_id"].ToString().Length == 0 || dr["whitelist_id"].ToString() == "null" ? "" : dr["whitelist_id"].ToString();
                    model.use_date = dr["use_date"].ToString();
                    model.start_date = dr["start_date"].ToString();
                    model.end_date = dr["end_date"].ToString();
                    model.process_name = dr["process_name"].ToString();
                    model.use_hours = dr["use_hours"].ToString().Length == 0 ? 0 : Convert.ToDouble(dr["use_hours"].ToString());
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 查找获取数据列表(按课时ID获取)
        /// </summary>
        /// <param name="courseRecordIDs"></param>
        public List<ProcessRecord> GetListByCourseRecordIDs(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordIDs)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // courseRecordIDs goes unchanged into IN (...), as in BatchRemove, so it must be a
            // quoted, comma-separated list. Rows are mapped the same way as in GetList.
            string sql = "select * from cc_process_record where cc_process_record.course_record_id in (" + courseRecordIDs + "); ";
            List<ProcessRecord> modelList = new List<ProcessRecord>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, sql);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ProcessRecord model = null;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    model = new ProcessRecord();
                    model.id = new Guid(dr["id"].ToString());
                    model.school_id = dr["school_id"].ToString();
                    model.course_record_id = dr["course_record_id"].ToString();
                    model.whitelist_id = dr["whitelist_id"].ToString().Length == 0 || dr["whitelist_id"].ToString() == "null" ? "" : dr["whitelist_id"].ToString();
                    model.use_date = dr["use_date"].ToString();
                    model.start_date = dr["start_date"].ToString();
                    model.end_date = dr["end_date"].ToString();
                    model.process_name = dr["process_name"].ToString();
                    model.use_hours = dr["use_hours"].ToString().Length == 0 ? 0 : Convert.ToDouble(dr["use_hours"].ToString());
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 查找获取数据列表(按课时ID获取)
        /// </summary>
        /// <param name="courseRecordID"></param>
        public List<ProcessRecord> GetListByCourseRecordID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Variant for a single id. The value is escaped and quoted, so an id containing '
            // still matches exactly.
            string sql = "select * from cc_process_record where cc_process_record.course_record_id ='" + EscapeSql(courseRecordID) + "'; ";
            List<ProcessRecord> modelList = new List<ProcessRecord>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, tableName, sql);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                ProcessRecord model = null;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    model = new ProcessRecord();
                    model.id = new Guid(dr["id"].ToString());
                    model.school_id = dr["school_id"].ToString();
                    model.course_record_id = dr["course_record_id"].ToString();
                    model.whitelist_id = dr["whitelist_id"].ToString().Length == 0 || dr["whitelist_id"].ToString() == "null" ? "" : dr["whitelist_id"].ToString();
                    model.use_date = dr["use_date"].ToString();
                    model.start_date = dr["start_date"].ToString();
                    model.end_date = dr["end_date"].ToString();
                    model.process_name = dr["process_name"].ToString();
                    model.use_hours = dr["use_hours"].ToString().Length == 0 ? 0 : Convert.ToDouble(dr["use_hours"].ToString());
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 批量删除某些课程记录下的所有过程记录
        /// </summary>
        /// <param name="courseRecordIds"></param>
        public void BatchDeleteByCourseRecordID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordIds)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Uses the ExecuteSql overload that takes no table name. courseRecordIds must be an IN
            // list that is already formatted.
            sqliteHelper.ExecuteSql(conn, "delete from cc_process_record where course_record_id in (" + courseRecordIds + ");");
        }

        /// <summary>
        /// 删除某课程记录下的过程记录
        /// </summary>
        /// <param name="courseRecordID"></param>
        public void Delete(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            // Removes every process record under one course record, not a single record.
            sqliteHelper.ExecuteSql(conn, tableName, "delete from cc_process_record where course_record_id = '" + EscapeSql(courseRecordID) + "';");
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays one SQL string literal; for example,
            // a'b becomes a''b. A null becomes "", so a null argument matches or stores an empty
            // string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
