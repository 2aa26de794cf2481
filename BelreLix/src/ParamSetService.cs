/*
 * Reads and writes named settings in the cc_param_set table, where each row holds an id, a
 * param_name and a param_value. Every method takes the caller's SQLiteHelper and connection,
 * creates a helper when none is passed, and builds its SQL by joining text that has been quoted
 * through Escape. Both getters first check that the table exists. They return an empty string when
 * the table is missing or has no matching row.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;

namespace BelreLix
{
    /// <summary>
    /// ParamSet服务类
    /// </summary>
    public class ParamSetService: IParamSetService
    {
        /// <summary>
        /// 新增param
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramName"></param>
        /// <param name="paramValue"></param>
        /// <returns></returns>
        public string AddParamSet(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName, string paramValue)
        {
            // A null helper is replaced by a fresh one, so callers may pass null; the connection
            // is always passed through unchanged.
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // The id column is given as SQL null, and the result is whatever string ExecID returns
            // for this insert. A null name or value becomes an empty literal, because joining null
            // to a string in C# yields an empty string.
            return sqliteHelper.ExecID(conn, "insert into cc_param_set (id,param_name,param_value) values(null,'" + Escape(paramName) + "','" + Escape(paramValue) + "');");
        }

        /// <summary>
        /// 根据参数ID修改参数
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramValue"></param>
        /// <param name="paramID"></param>
        public void SetParamSetByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramValue, string paramID)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Matches on id as a quoted string; if no row has that id, the update changes nothing
            // and no row is added.
            sqliteHelper.ExecuteSql(conn, "update cc_param_set set param_value='" + Escape(paramValue) + "' where id = '" + Escape(paramID) + "';");
        }

        /// <summary>
        /// 根据参数name修改参数
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramValue"></param>
        /// <param name="paramName"></param>
        public void SetParamSetByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramValue, string paramName)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Every row whose param_name matches gets the new value. A name not yet stored is not
            // inserted here, so a new setting must first go through AddParamSet.
            sqliteHelper.ExecuteSql(conn, "update cc_param_set set param_value='" + Escape(paramValue) + "' where param_name = '" + Escape(paramName) + "';");
        }

        /// <summary>
        /// 根据参数名返回参数ID
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramName"></param>
        /// <returns></returns>
        public string GetParamIDByName(SQLiteHelper sqliteHelper, SQLiteConnection conn,string paramName)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Checking sqlite_master first lets a database without cc_param_set return an empty
            // string instead of failing on a missing table.
            string strSql = "select COUNT(*) from sqlite_master where type='table' and name='cc_param_set'";
            if (sqliteHelper.ExecValue(conn, strSql) > 0)
            {
                strSql = "select id from cc_param_set where param_name = '" + Escape(paramName) + "';";
                DataSet ds = sqliteHelper.ExecDataSet(conn, strSql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // If the same name is stored more than once, only the first returned row is
                    // used.
                    return ds.Tables[0].Rows[0]["id"].ToString();
                }
            }
            // An empty string covers both a missing table and an unknown name, so callers cannot
            // tell the two cases apart.
            return string.Empty;
        }

        /// <summary>
        /// 根据参数名返回参数值
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="paramName"></param>
        /// <returns></returns>
        public string GetParamValueByName(SQLiteHelper sqliteHelper, SQLiteConnection conn,string paramName)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            string strSql = "select COUNT(*) from sqlite_master where type='table' and name='cc_param_set'";
            if (sqliteHelper.ExecValue(conn, strSql) > 0)
            {
                strSql = "select param_value from cc_param_set where  param_name= '" + Escape(paramName) + "';";
                DataSet ds = sqliteHelper.ExecDataSet(conn, strSql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A NULL param_value comes back as DBNull, whose ToString gives an empty
                    // string, the same result as a missing row.
                    return ds.Tables[0].Rows[0]["param_value"].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string Escape(string value)
        {
            // Doubling each single quote keeps it inside the quoted literal, e.g. O'Neil becomes
            // O''Neil; null passes through and is then joined as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
