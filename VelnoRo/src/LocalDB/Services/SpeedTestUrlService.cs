/*
 * Holds a list of speed-test URLs in the cc_speed_test_url table. Both methods first look the
 * table up in sqlite_master and create it when absent, so either one can be the first call against
 * a new database. Clear then deletes every row, and GetUrl returns the url column of up to 1000
 * rows.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using VelnoRo.LocalDB.IServices;

namespace VelnoRo.LocalDB.Services
{
    public class SpeedTestUrlService : ISpeedTestUrlService
    {
        private string tableName = "cc_speed_test_url";

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        public void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // The count is 0 or 1, because sqlite_master holds at most one table entry per name.
            string chkTableExists = "select COUNT(*) from sqlite_master where type='table' and name='cc_speed_test_url'";
            int exists = sqliteHelper.ExecValue(conn, chkTableExists);
            if (exists == 0)
            {
                // id is the primary key, and inserting a duplicate id aborts that insert.
                sqliteHelper.ExecDataSet(conn, "create table cc_speed_test_url([id] nvarchar(100),[name] nvarchar(50),[url] nvarchar(500),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            sqliteHelper.ExecuteSql(conn, tableName, "delete from cc_speed_test_url;", 1);
        }

        /// <summary>
        /// 获取URL列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetUrl(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            string chkTableExists = "select COUNT(*) from sqlite_master where type='table' and name='cc_speed_test_url'";
            int exists = sqliteHelper.ExecValue(conn, chkTableExists);
            if (exists == 0)
            {
                sqliteHelper.ExecDataSet(conn, "create table cc_speed_test_url([id] nvarchar(100),[name] nvarchar(50),[url] nvarchar(500),[create_date] nvarchar(50), Primary Key(id) ON CONFLICT Abort);");
            }
            List<string> ls = new List<string>();
            // With no ORDER BY, the URLs come back in whatever order SQLite returns them.
            DataSet myDataSet = sqliteHelper.ExecDataSet(conn, tableName, "select * from cc_speed_test_url Limit 1000;", 1);

            if (myDataSet != null && myDataSet.Tables.Count > 0 && myDataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in myDataSet.Tables[0].Rows)
                {
                    // A NULL url becomes an empty string, because DBNull's ToString returns empty
                    // text.
                    ls.Add(dr["url"].ToString());
                }
            }
            return ls;
        }
    }
}
