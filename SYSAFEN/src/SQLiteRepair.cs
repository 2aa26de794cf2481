/*
 * The local database check that Startup runs first. CheckDB opens the database, runs SQLite's
 * integrity check and a test write. When that fails, BackUpDB rebuilds what SQLite can still read
 * into a new file beside it (VACUUM INTO) and returns that file's name, or an empty string when
 * nothing could be saved; ReplaceDB puts the rebuilt file in place of the damaged one.
 */
using System;
using System.Data.SQLite;
using System.IO;
using VelnoRo;
using VelnoRo.LocalDB;

namespace SYSAFEN
{
    public class SQLiteRepair
    {
        private readonly SQLiteHelper sqliteHelper = new SQLiteHelper();

        public bool CheckDB()
        {
            try
            {
                using (SQLiteConnection conn = sqliteHelper.GetSQLiteConnection())
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA integrity_check;", conn))
                    {
                        if (!"ok".Equals(Convert.ToString(cmd.ExecuteScalar()), StringComparison.OrdinalIgnoreCase))
                            return false;
                    }
                    using (SQLiteCommand cmd = new SQLiteCommand("create table if not exists cc_db_check([id] int); drop table cc_db_check;", conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("数据库检查失败：" + ex.Message);
                return false;
            }
        }

        public string BackUpDB()
        {
            string fileName = sqliteHelper.GetDBFileName();
            string backup = fileName.Substring(0, fileName.Length - ".db".Length) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".db";
            try
            {
                using (SQLiteConnection conn = sqliteHelper.GetSQLiteConnection())
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand("VACUUM INTO @file;", conn))
                    {
                        cmd.Parameters.AddWithValue("@file", backup.Replace('\\', Path.DirectorySeparatorChar));
                        cmd.ExecuteNonQuery();
                    }
                }
                return backup;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("数据库备份失败：" + ex.Message);
                return string.Empty;
            }
        }

        public void ReplaceDB(string backup)
        {
            try
            {
                SQLiteConnection.ClearAllPools();
                File.Copy(backup, sqliteHelper.GetDBFileName(), true);
                File.Delete(backup);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("数据库替换失败：" + ex.Message);
            }
        }
    }
}
