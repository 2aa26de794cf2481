/*
 * Keeps name/value settings in the SQLite table cc_param_set as rows of id, param_name and
 * param_value. The readers first check sqlite_master for the table and return an empty string or
 * empty list when it does not exist. Save is an upsert: it looks up the row id by name, then
 * updates that row or inserts a new one. CleanCacheAll deletes the rows whose names appear in a
 * fixed list of update-date keys and reports how many were removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public class ParamSetService : IParamSetService
    {
        private string tableName = "cc_param_set";
        public string AddParamSet(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName, string paramValue)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // id is written as null so the database supplies it; name and value have their single
            // quotes doubled by EscapeSql.
            return sqliteHelper.ExecID(conn, "insert into cc_param_set (id,param_name,param_value) values(null,'" + EscapeSql(paramName) + "','" + EscapeSql(paramValue) + "');");
        }

        public void SetParamSetByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramValue,string paramID)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            sqliteHelper.ExecuteSql(conn, "update cc_param_set set param_value='" + EscapeSql(paramValue) + "' where id = '" + EscapeSql(paramID) + "';");
        }

        public void SetParamSetByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramValue, string paramName)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            // Updates every row with this name and inserts nothing when none exists; use Save to
            // create a missing setting.
            sqliteHelper.ExecuteSql(conn, "update cc_param_set set param_value='" + EscapeSql(paramValue) + "' where param_name = '" + EscapeSql(paramName) + "';");
        }

        public string GetParamIDByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName)
        {
            //在初始化的时候，数据库中有的表为cc_param
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            string strSql = "select COUNT(*) from sqlite_master where type='table' and name='cc_param_set'";

            // Returns an empty string when the table does not exist, rather than letting the
            // select run against a missing table.
            if ((int)sqliteHelper.ExecValue(conn, strSql) > 0)
            {
                strSql = "select id from cc_param_set where param_name = '" + EscapeSql(paramName) + "';";
                DataSet dsParamSet = sqliteHelper.ExecDataSet(conn, tableName, strSql);
                if (dsParamSet.Tables[0].Rows.Count > 0)
                {
                    // With duplicate names, only the first returned row's id is used.
                    return dsParamSet.Tables[0].Rows[0]["id"].ToString();
                }
            }

            // An empty string means either the table is missing or no row has this name; Save
            // treats both cases as a new setting.
            return string.Empty;
        }

        public string GetParamValueByName(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName)
        {
            //在初始化的时候，数据库中有的表为cc_param
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            string strSql = "select COUNT(*) from sqlite_master where type='table' and name='cc_param_set'";

            if ((int)sqliteHelper.ExecValue(conn, strSql) > 0)
            {
                strSql = "select param_value from cc_param_set where  param_name= '" + EscapeSql(paramName) + "';";
                DataSet dsParamSet = sqliteHelper.ExecDataSet(conn, tableName, strSql);
                if (dsParamSet.Tables[0].Rows.Count > 0)
                {
                    return dsParamSet.Tables[0].Rows[0]["param_value"].ToString();
                }
            }

            return string.Empty;
        }

        public void Save(SQLiteHelper sqliteHelper, SQLiteConnection conn, string paramName, string paramValue)
        {
            string id = this.GetParamIDByName(sqliteHelper, conn, paramName);
            // A non-empty id means the name exists, so only that one row is updated; otherwise a
            // new row is inserted.
            if (id.Length > 0)
            {
                this.SetParamSetByID(sqliteHelper, conn, paramValue, id);
            }
            else
            {
                this.AddParamSet(sqliteHelper, conn, paramName, paramValue);
            }
        }

        public List<cc_param_set> GetList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            List<cc_param_set> paramSetLst = new List<cc_param_set>();


            string strSql = "select COUNT(*) from sqlite_master where type='table' and name='cc_param_set'";
            // The list stays empty when the table is missing or has no rows, so callers never
            // receive null.
            if ((int)sqliteHelper.ExecValue(conn, strSql) > 0)
            {
                strSql = "select * from cc_param_set;";
                DataSet dsParamSet = sqliteHelper.ExecDataSet(conn, strSql);
                if (dsParamSet.Tables[0].Rows.Count > 0)
                {
                    cc_param_set p_param_set;
                    foreach (DataRow row in dsParamSet.Tables[0].Rows)
                    {
                        p_param_set = new cc_param_set();
                        p_param_set.id = Convert.ToInt32(row["id"].ToString());
                        p_param_set.param_name = row["param_name"].ToString();
                        p_param_set.param_value = row["param_value"].ToString();
                        paramSetLst.Add(p_param_set);
                    }
                }
            }

            return paramSetLst;
        }

        public int CleanCacheAll(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }

            List<string> cacheKeyList = this.getCacheKeys();
            List<int> idLst = new List<int>();
            // Name matching uses List.Contains with ordinal, case-sensitive string equality.
            // Example: rows 3 "ClassTime_UpdateDate" and 7 "SchoolAdmin_UpdateDate" give "delete
            // from cc_param_set where id in (3,7);" and a return value of 2.
            foreach (cc_param_set item in this.GetList(sqliteHelper,conn))
            {
                if (!string.IsNullOrEmpty(item.param_name)
                    && cacheKeyList.Contains(item.param_name))
                {
                    idLst.Add(item.id);
                }
            }

            // No delete is issued when nothing matches, and the method then returns 0.
            if (idLst.Count > 0)
            {
                sqliteHelper.ExecuteSql(conn, tableName, "delete from cc_param_set where id in (" + string.Join<int>(",", idLst) + ");");
            }
            return idLst.Count;
        }

        private List<string> getCacheKeys()
        {
            // Only settings with exactly these names are removed by CleanCacheAll; any other
            // setting is kept.
            return new List<string> {
                "ClassTime_UpdateDate",
            "ClassCourse_UpdateDate",
            "ProcessList_UpdateDate",
            "SchoolCourse_UpdateDate",
            "TerminalNetWork_UpdateDate",
            "SchoolAdmin_UpdateDate",
            "SpeedTestUrl_UpdateDate",
            "TerminalHardwareInfo_UpdateDate"};
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes for use inside quoted SQL literals; null stays null, which
            // concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
