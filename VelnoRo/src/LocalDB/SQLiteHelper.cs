/*
 * Access to the local SQLite database, the file sysafen.db in the data folder
 * (AppConfigHelper.Location) that the client and the service share. Every method takes the
 * caller's connection; when it is null (or closed) the method opens its own and closes it again.
 * The optional tableName names the table in the error log, and retries is how often a statement is
 * tried again while the other process holds the database locked.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Threading;

namespace VelnoRo.LocalDB
{
    public class SQLiteHelper
    {
        public const string DBFileName = "sysafen.db";

        /// <summary>
        /// 数据库文件全名
        /// </summary>
        public string GetDBFileName()
        {
            return AppConfigHelper.Location + DBFileName;
        }

        /// <summary>
        /// 新建（未打开的）数据库连接；数据目录不存在时创建
        /// </summary>
        public SQLiteConnection GetSQLiteConnection()
        {
            string fileName = GetDBFileName();
            if (Path.DirectorySeparatorChar != '\\')
                fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            return new SQLiteConnection("Data Source=" + fileName + ";Default Timeout=30;BusyTimeout=30000");
        }

        private T Run<T>(SQLiteConnection conn, string tableName, string sql, int retries, Func<SQLiteConnection, T> work)
        {
            bool own = conn == null;
            if (own) conn = GetSQLiteConnection();
            bool opened = conn.State != ConnectionState.Open;
            try
            {
                if (opened) conn.Open();
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        return work(conn);
                    }
                    catch (SQLiteException ex) when (attempt < retries && (ex.ResultCode == SQLiteErrorCode.Busy || ex.ResultCode == SQLiteErrorCode.Locked))
                    {
                        Thread.Sleep(200);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("SQLite " + tableName + ": " + ex.Message + " SQL: " + sql);
                throw;
            }
            finally
            {
                if (opened) conn.Close();
                if (own) conn.Dispose();
            }
        }

        public DataSet ExecDataSet(SQLiteConnection conn, string sql)
        {
            return ExecDataSet(conn, null, sql, 0);
        }

        public DataSet ExecDataSet(SQLiteConnection conn, string tableName, string sql)
        {
            return ExecDataSet(conn, tableName, sql, 0);
        }

        /// <summary>
        /// 查询，结果在 Tables[0]
        /// </summary>
        public DataSet ExecDataSet(SQLiteConnection conn, string tableName, string sql, int retries)
        {
            return Query(conn, tableName, sql, retries);
        }

        /// <summary>
        /// 带参数的查询，结果在 Tables[0]
        /// </summary>
        public DataSet ExecDataSet(SQLiteConnection conn, string sql, params SQLiteParameter[] parameters)
        {
            return Query(conn, null, sql, 0, parameters);
        }

        private DataSet Query(SQLiteConnection conn, string tableName, string sql, int retries, params SQLiteParameter[] parameters)
        {
            return Run(conn, tableName, sql, retries, c =>
            {
                DataSet ds = new DataSet();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                {
                    cmd.Parameters.AddRange(parameters);
                    adapter.Fill(ds);
                }
                if (ds.Tables.Count == 0)
                    ds.Tables.Add(new DataTable(tableName ?? "Table"));
                return ds;
            });
        }

        /// <summary>
        /// 带参数执行语句，返回受影响行数
        /// </summary>
        public int ExecuteSql(SQLiteConnection conn, string sql, params SQLiteParameter[] parameters)
        {
            return Execute(conn, null, sql, 0, parameters);
        }

        public int ExecuteSql(SQLiteConnection conn, string sql)
        {
            return ExecuteSql(conn, null, sql, 0);
        }

        public int ExecuteSql(SQLiteConnection conn, string tableName, string sql)
        {
            return ExecuteSql(conn, tableName, sql, 0);
        }

        /// <summary>
        /// 执行语句，返回受影响行数
        /// </summary>
        public int ExecuteSql(SQLiteConnection conn, string tableName, string sql, int retries)
        {
            return Execute(conn, tableName, sql, retries);
        }

        private int Execute(SQLiteConnection conn, string tableName, string sql, int retries, params SQLiteParameter[] parameters)
        {
            return Run(conn, tableName, sql, retries, c =>
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
                {
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// 查询第一行第一列的整数值，无值为 0
        /// </summary>
        public int ExecValue(SQLiteConnection conn, string sql)
        {
            return Run(conn, null, sql, 0, c =>
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
                {
                    object value = cmd.ExecuteScalar();
                    return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
                }
            });
        }

        public string ExecID(SQLiteConnection conn, string sql)
        {
            return ExecID(conn, null, sql);
        }

        /// <summary>
        /// 执行插入，返回新行的 rowid
        /// </summary>
        public string ExecID(SQLiteConnection conn, string tableName, string sql)
        {
            return ExecID(conn, tableName, sql, 0);
        }

        public string ExecID(SQLiteConnection conn, string tableName, string sql, int retries)
        {
            return Run(conn, tableName, sql, retries, c =>
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
                {
                    cmd.ExecuteNonQuery();
                    return c.LastInsertRowId.ToString();
                }
            });
        }

        /// <summary>
        /// 把 DataTable 的各行按列名插入表中（一个事务；表中没有的列，如 IsChange，不插入），返回插入行数
        /// </summary>
        public int SaveDataTable(SQLiteConnection conn, DataTable dt, string tableName)
        {
            return Run(conn, tableName, "insert into " + tableName, 0, c =>
            {
                System.Collections.Generic.HashSet<string> known = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (SQLiteCommand info = new SQLiteCommand("pragma table_info([" + tableName + "]);", c))
                using (SQLiteDataReader reader = info.ExecuteReader())
                    while (reader.Read()) known.Add(reader["name"].ToString());
                StringBuilder columns = new StringBuilder();
                StringBuilder values = new StringBuilder();
                foreach (DataColumn column in dt.Columns)
                {
                    if (!known.Contains(column.ColumnName)) continue;
                    columns.Append(columns.Length == 0 ? "" : ",").Append("[").Append(column.ColumnName).Append("]");
                    values.Append(values.Length == 0 ? "" : ",").Append("@p").Append(column.Ordinal);
                }
                string sql = "insert into " + tableName + " (" + columns + ") values (" + values + ");";
                int count = 0;
                using (SQLiteTransaction tran = c.BeginTransaction())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, c, tran))
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        cmd.Parameters.Clear();
                        foreach (DataColumn column in dt.Columns)
                            if (known.Contains(column.ColumnName))
                                cmd.Parameters.AddWithValue("@p" + column.Ordinal, row[column]);
                        count += cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
                return count;
            });
        }
    }
}
