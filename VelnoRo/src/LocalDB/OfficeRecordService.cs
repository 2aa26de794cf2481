/*
 * Stores and reads rows of cc_office_record, and for GetBeforeDate joins each row with its entries
 * from cc_office_process_record. Add and Update write every column from an OfficeRecord using
 * concatenated SQL, with quotes doubled by EscapeSql. Both return whatever SQLiteHelper.ExecID
 * returns. Get and GetBeforeDate both skip rows whose status is 2; Get filters on the use_date
 * text, and GetBeforeDate on the integer int_date. BatchDelete removes records by id.
 */
using VelnoRo;
using VelnoRo.LocalDB.IServices;
using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
namespace VelnoRo.LocalDB
{
    public class OfficeRecordService : IOfficeRecordService
    {
        private string tableName = "cc_office_record";
        /// <summary>
        /// The numeric fields week_index, status and int_date are written as quoted strings, like
        /// the text fields. The id is taken from param, so the caller has to supply it.
        /// </summary>
        public string Add(SQLiteHelper sqliteHelper, SQLiteConnection conn, OfficeRecord param)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            return sqliteHelper.ExecID(conn, tableName, "insert into cc_office_record (id,school_id,annual_id,computer_id,employee_id,week_index,use_date,create_date,modify_date,status,int_date,boot_time) values('" + EscapeSql(param.id) + "','" + EscapeSql(param.school_id) + "','" + EscapeSql(param.annual_id) + "','" + EscapeSql(param.computer_id) + "','" + EscapeSql(param.employee_id) + "','" + param.week_index.ToString() + "','" + EscapeSql(param.use_date) + "','" + EscapeSql(param.create_date) + "','" + EscapeSql(param.modify_date) + "','" + param.status.ToString() + "','" + param.int_date.ToString() + "','" + EscapeSql(param.boot_time) + "');", 1);
        }

        /// <summary>
        /// Overwrites every column, create_date included, of the row whose id equals param.id.
        /// </summary>
        public string Update(SQLiteHelper sqliteHelper, SQLiteConnection conn, OfficeRecord param)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            return sqliteHelper.ExecID(conn, tableName, "update cc_office_record set school_id='" + EscapeSql(param.school_id) + "',annual_id='" + EscapeSql(param.annual_id) + "',computer_id='" + EscapeSql(param.computer_id) + "',employee_id='" + EscapeSql(param.employee_id) + "',week_index='" + param.week_index.ToString() + "',use_date='" + EscapeSql(param.use_date) + "',create_date='" + EscapeSql(param.create_date) + "',modify_date='" + EscapeSql(param.modify_date) + "',status='" + param.status.ToString() + "',int_date='" + param.int_date.ToString() + "',boot_time='" + EscapeSql(param.boot_time) + "' where id='" + EscapeSql(param.id) + "';", 1);
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// When useDate is null or empty, only the status filter applies. Every numeric column is
        /// parsed with Convert.ToInt32, which throws on text that is not a whole number.
        /// </summary>
        public List<OfficeRecord> Get(SQLiteHelper sqliteHelper, SQLiteConnection conn, string useDate)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            string whereParam = "";
            if (!string.IsNullOrEmpty(useDate))
            {
                whereParam += " and use_date='" + useDate.Replace("'", "''") + "'";
            }

            List<OfficeRecord> result = new List<OfficeRecord>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, this.tableName, "select * from "+this.tableName+" where status !=" + 2.ToString() + whereParam + ";", 1);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                OfficeRecord item = null;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    item = new OfficeRecord();
                    item.id = row["id"].ToString();
                    item.school_id = row["school_id"].ToString();
                    item.annual_id = row["annual_id"].ToString();
                    item.computer_id = row["computer_id"].ToString();
                    item.employee_id = row["employee_id"].ToString();
                    item.week_index = Convert.ToInt32(row["week_index"].ToString());
                    item.use_date = row["use_date"].ToString();
                    item.create_date = row["create_date"].ToString();
                    item.modify_date = row["modify_date"].ToString();
                    item.status = Convert.ToInt32(row["status"].ToString());
                    item.int_date = Convert.ToInt32(row["int_date"].ToString());
                    item.boot_time = row["boot_time"].ToString();

                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns records whose int_date is strictly below useDate: with useDate 100, a row with
        /// int_date 99 is included and a row with 100 is not. Each record then needs one more query
        /// to load its process entries, so N records take N+1 queries.
        /// </summary>
        public List<vOfficeRecord> GetBeforeDate(SQLiteHelper sqliteHelper, SQLiteConnection conn, int useDate)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            List<vOfficeRecord> result = new List<vOfficeRecord>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, this.tableName, "select * from "+this.tableName+" where status !=" + 2.ToString() + " and int_date<" + useDate.ToString() + ";", 1);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                vOfficeRecord record = null;
                vOfficeProcessRecord process = null;

                int useCount=0;

                List<vOfficeProcessRecord> lsProcess = null;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    record = new vOfficeRecord();
                    record.id = row["id"].ToString();
                    record.school_id = row["school_id"].ToString();
                    record.annual_id = row["annual_id"].ToString();
                    record.computer_id = row["computer_id"].ToString();
                    record.employee_id = row["employee_id"].ToString();
                    record.week_index = Convert.ToInt32(row["week_index"].ToString());
                    record.use_date = row["use_date"].ToString();
                    record.create_date = row["create_date"].ToString();
                    record.modify_date = row["modify_date"].ToString();
                    record.status = Convert.ToInt32(row["status"].ToString());
                    record.int_date = Convert.ToInt32(row["int_date"].ToString());
                    // submit_date is set to the current time from DateConvert when the row is
                    // read, not taken from the table.
                    record.submit_date = DateConvert.DateTimeNow;
                    lsProcess = new List<vOfficeProcessRecord>();
                    // Process entries are linked by course_record_id equal to this record's id. A
                    // record with no entries gets an empty list, never null.
                    DataSet ds1 = sqliteHelper.ExecDataSet(conn, "cc_office_process_record", "select * from cc_office_process_record where course_record_id='" + record.id.Replace("'", "''") + "';", 1);
                    if (ds1 != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow processRow in ds1.Tables[0].Rows)
                        {
                            process = new vOfficeProcessRecord();
                            process.id = processRow["id"].ToString();
                            process.school_id = processRow["school_id"].ToString();
                            process.course_record_id = processRow["course_record_id"].ToString();
                            process.whitelist_id = processRow["whitelist_id"].ToString();
                            process.use_date = processRow["use_date"].ToString();
                            process.start_date = processRow["start_date"].ToString();
                            process.end_date = processRow["end_date"].ToString();
                            process.process_name = processRow["process_name"].ToString();
                            // int.TryParse sets useCount to 0 when parsing fails, so a value from
                            // an earlier row never carries over.
                            int.TryParse(processRow["use_count"].ToString(), out useCount);
                            process.use_count = useCount;
                            double useHours;
                            // use_hours is parsed with the invariant culture, so "1.5" reads as
                            // 1.5 whatever the system settings are. A failed parse gives 0.
                            double.TryParse(processRow["use_hours"].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out useHours);
                            // Convert.ToInt32 rounds to the nearest whole number, with ties going
                            // to the even one: 2.5 becomes 2, 3.5 becomes 4 and 0.4 becomes 0.
                            process.use_hours = Convert.ToInt32(useHours);

                            lsProcess.Add(process);
                        }
                    }
                    record.process_record = lsProcess;
                    result.Add(record);
                }
            }
            return result;
        }

        public void BatchDelete(SQLiteHelper sqliteHelper, SQLiteConnection conn, string ids)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // ids goes inside in(...) unchanged, so the caller passes ids that are already quoted
            // and comma-separated. This deletes only record rows; process entries are deleted by
            // course_record_id in OfficeProcessRecordService.BatchDelete.
            sqliteHelper.ExecuteSql(conn, tableName, "delete from cc_office_record where id in (" + ids + ");", 1);
        }
    }
}
