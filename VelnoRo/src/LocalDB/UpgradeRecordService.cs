/*
 * Records the result of each software upgrade on this terminal in the SQLite table
 * cc_upgrade_record and reads those records back as UpgradeRecord objects. Each row holds a
 * version, a status code, a message, is_current and is_upload flags, and school and terminal ids.
 * Upload tracking takes two steps. GetUpgradeRecordByNoUpload selects rows with is_upload 0 and a
 * non-zero status, and BatchUpdateStatus later sets is_upload to 1 for a list of ids so those rows
 * drop out of that query. UpgradeRecordCurrent resets is_current on every row, so it has to run
 * before a record is written as current if only one record should carry the flag.
 */
using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 升级记录
    /// 
    /// </summary>
    public class UpgradeRecordService : IUpgradeRecordService
    {
        string tableName = "cc_upgrade_record";

        /// <summary>
        /// Uses the same quote-doubling escape as the other services: each ' becomes '' and null
        /// becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取最新的升级记录
        /// </summary>
        public UpgradeRecord GetNewUpgradeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            UpgradeRecord record = null;
            // Ordering by id descending with limit 0,1 picks the one row with the highest id,
            // which is treated as the newest. An empty table returns null.
            DataSet dst = sqliteHelper.ExecDataSet(conn,tableName, "select * from " + tableName + " order by id desc limit 0,1;", 1);
            if (dst.Tables[0].Rows.Count > 0)
            {
                record = new UpgradeRecord();
                // This mapping does not read is_upload, unlike the list methods, so that field
                // stays at its default. id, status and is_current must hold integers, because an
                // empty value makes Convert.ToInt32 throw.
                record.id = Convert.ToInt32(dst.Tables[0].Rows[0]["id"].ToString());
                record.current_version = dst.Tables[0].Rows[0]["current_version"].ToString();
                record.status = Convert.ToInt32(dst.Tables[0].Rows[0]["status"].ToString());
                record.message = dst.Tables[0].Rows[0]["message"].ToString();
                record.create_date = dst.Tables[0].Rows[0]["create_date"].ToString();
                record.modify_date = dst.Tables[0].Rows[0]["modify_date"].ToString();
                record.is_current = Convert.ToInt32(dst.Tables[0].Rows[0]["is_current"].ToString());
                record.school_id = dst.Tables[0].Rows[0]["school_id"].ToString();
                record.terminalinfo_id = dst.Tables[0].Rows[0]["terminal_info_id"].ToString();

            }
            return record;
        }

        /// <summary>
        /// 添加升级记录
        /// </summary>
        public string AddUpgradeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, UpgradeRecord upgradeRecord)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // id is written as SQL NULL, which leaves its value to the table's definition. status,
            // is_current and is_upload go in as bare numbers, and the text fields as escaped
            // quoted strings.
            return sqliteHelper.ExecID(conn, "insert into "+tableName+" (id,current_version,status,message,create_date,modify_date,is_current,is_upload,school_id,terminal_info_id) values(null,'" +
                SqlText(upgradeRecord.current_version) + "'," + upgradeRecord.status.ToString() + ",'" + SqlText(upgradeRecord.message) + "'," +
                "'" + SqlText(upgradeRecord.create_date) + "','" + SqlText(upgradeRecord.modify_date) + "'," + upgradeRecord.is_current.ToString() + "," + upgradeRecord.is_upload.ToString() + ",'"
                + SqlText(upgradeRecord.school_id) + "','" + SqlText(upgradeRecord.terminalinfo_id) + "');");
        }

        /// <summary>
        /// Clears the is_current flag on every row with no filter. It does not set any row back to
        /// 1.
        /// </summary>
        public void UpgradeRecordCurrent(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            sqliteHelper.ExecuteSql(conn, "update "+tableName+" set is_current=0;");
        }

        /// <summary>
        /// Overwrites every column except id in the row whose id matches, using the same escaping
        /// as the insert. If no row has that id, nothing changes.
        /// </summary>
        public void UpdateUpgradeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, UpgradeRecord upgradeRecord)
        {

            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            sqliteHelper.ExecuteSql(conn, tableName, "update " + tableName + " set current_version='"+SqlText(upgradeRecord.current_version)+"',status="+upgradeRecord.status.ToString()+",message='"+SqlText(upgradeRecord.message)
                +"',create_date='"+SqlText(upgradeRecord.create_date)+"',modify_date='"+SqlText(upgradeRecord.modify_date)+"',is_current="+upgradeRecord.is_current.ToString()+",is_upload="+upgradeRecord.is_upload.ToString()+",school_id='"+SqlText(upgradeRecord.school_id)+"',terminal_info_id='"+SqlText(upgradeRecord.terminalinfo_id)+"' where id='"+upgradeRecord.id.ToString()+"';", 1);
        }

        public List<UpgradeRecord> GetUpgradeRecordByNoUpload(SQLiteHelper sqliteHelper,SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            List<UpgradeRecord> l_list = new List<UpgradeRecord>();

            // Selects records that are not yet uploaded and whose status is not 0. Rows still at
            // status 0 stay out of the upload list even when is_upload is 0.
            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName, "select * from " + tableName + " where  is_upload = 0 and status != 0;", 1);

            if (dst != null && dst.Tables.Count > 0)
            {
                if (dst.Tables[0].Rows.Count > 0)
                {
                    UpgradeRecord record = null;
                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        record = new UpgradeRecord();
                        record.id = Convert.ToInt32(dr["id"].ToString());
                        record.current_version = dr["current_version"].ToString();
                        record.status = Convert.ToInt32(dr["status"].ToString());
                        record.message = dr["message"].ToString();
                        record.create_date = dr["create_date"].ToString();
                        record.modify_date = dr["modify_date"].ToString();
                        record.is_current = Convert.ToInt32(dr["is_current"].ToString());
                        record.is_upload = Convert.ToInt32(dr["is_upload"].ToString());
                        record.school_id = dr["school_id"].ToString();
                        record.terminalinfo_id = dr["terminal_info_id"].ToString();
                        l_list.Add(record);
                    }
                }
            }
            return l_list;
        }

        /// <summary>
        /// Returns all rows with the full mapping, including is_upload. An empty table gives an
        /// empty list.
        /// </summary>
        public List<UpgradeRecord> GetUpgradeRecordByAll(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            List<UpgradeRecord> l_list = new List<UpgradeRecord>();

            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName, "select * from " + tableName + ";", 1);

            if (dst != null && dst.Tables.Count > 0)
            {
                if (dst.Tables[0].Rows.Count > 0)
                {
                    UpgradeRecord record = null;
                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        record = new UpgradeRecord();
                        record.id = Convert.ToInt32(dr["id"].ToString());
                        record.current_version = dr["current_version"].ToString();
                        record.status = Convert.ToInt32(dr["status"].ToString());
                        record.message = dr["message"].ToString();
                        record.create_date = dr["create_date"].ToString();
                        record.modify_date = dr["modify_date"].ToString();
                        record.is_current = Convert.ToInt32(dr["is_current"].ToString());
                        record.is_upload = Convert.ToInt32(dr["is_upload"].ToString());
                        record.school_id = dr["school_id"].ToString();
                        record.terminalinfo_id = dr["terminal_info_id"].ToString();
                        l_list.Add(record);
                    }
                }
            }
            return l_list;
        }

        public void BatchUpdateStatus(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramIds)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // paramIds is placed inside IN (...) unchanged, so it must be a comma-separated list
            // of numeric ids such as 3,7,9. Such a list can be built from the ids that
            // GetUpgradeRecordByNoUpload returns.
            sqliteHelper.ExecuteSql(conn, tableName, "update "+tableName+" set is_upload = 1 where id in (" + paramIds + ");", 1);
        }

        /// <summary>
        /// 获取版本
        /// </summary>
        public string GetVersion(SQLiteHelper sqliteHelper,SQLiteConnection conn,string termId)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            string version = "";
            // Takes the highest-id row with status 1 for this terminal, which is the latest one
            // with that status, and returns its current_version.
            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName, "select * from " + tableName + " where status=1 and terminal_info_id='"+SqlText(termId)+"' order by id desc limit 0,1;", 1);
            if (dst.Tables[0].Rows.Count > 0)
            {
                version = dst.Tables[0].Rows[0]["current_version"].ToString();
            }
            // Returns an empty string when the terminal has no row with status 1.
            return version;
        }

        public List<UpgradeRecord> GetUpgradeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, string version)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            List<UpgradeRecord> l_list = new List<UpgradeRecord>();

            // Matches current_version by exact text, so two different spellings of the same
            // version count as different versions.
            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName, "select * from " +tableName+ " where current_version='"+SqlText(version)+"';", 1);

            if (dst != null && dst.Tables.Count > 0)
            {
                if (dst.Tables[0].Rows.Count > 0)
                {
                    UpgradeRecord record = null;
                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        record = new UpgradeRecord();
                        record.id = Convert.ToInt32(dr["id"].ToString());
                        record.current_version = dr["current_version"].ToString();
                        record.status = Convert.ToInt32(dr["status"].ToString());
                        record.message = dr["message"].ToString();
                        record.create_date = dr["create_date"].ToString();
                        record.modify_date = dr["modify_date"].ToString();
                        record.is_current = Convert.ToInt32(dr["is_current"].ToString());
                        record.is_upload = Convert.ToInt32(dr["is_upload"].ToString());
                        record.school_id = dr["school_id"].ToString();
                        record.terminalinfo_id = dr["terminal_info_id"].ToString();
                        l_list.Add(record);
                    }
                }
            }
            return l_list;
        }
    }
}
