/*
 * Records terminal manufacturer codes in the local cc_terminal_company table. checkExists binds
 * the code as the @code parameter and reports whether any row has that company_code. add inserts a
 * row with a null id and the time from DateConvert.DateTimeNow, and returns what
 * SQLiteHelper.ExecID returns. add does not check for an existing row, so callers that want one
 * row per code call checkExists first.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 终端厂商
    /// </summary>
    public class TerminalCompanyService : ITerminalCompanyService
    {
        /// <summary>
        /// Not passed to any helper call in this class; both queries name the table in their SQL
        /// text.
        /// </summary>
        private string tableName = "cc_terminal_company";

        /// <summary>
        /// 检测本地是否创建记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>      
        /// <returns></returns>
        public bool checkExists(SQLiteHelper sqliteHelper, SQLiteConnection conn, string code)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();          
            // Any row counts as a match. A missing data set or table is treated as not found.
            DataSet ds = sqliteHelper.ExecDataSet(conn, "select * from  cc_terminal_company where company_code=@code; ", new SQLiteParameter("@code", code));
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public string add(SQLiteHelper sqliteHelper, SQLiteConnection conn, string code)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();          
            // The code is escaped and quoted, and create_date is inserted as the text form of
            // DateConvert.DateTimeNow. Uses the ExecID overload that takes no table name.
            return sqliteHelper.ExecID(conn, "insert into cc_terminal_company (id,company_code,create_date) values(null,'" + EscapeSql(code) + "','" + DateConvert.DateTimeNow + "');");
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes; a null code is stored as an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
