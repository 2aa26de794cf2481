/*
 * Stores the pending upgrade package in the SQLite table cc_upgrade and its file list in
 * cc_upgrade_detail. The detail table's name is built by appending _detail to tableName. One
 * Upgrade row describes the package, and each Upgrade_Detail row names one file linked to it by
 * upgrade_id. Each table has its own add, read and clear methods. GetUpgrade reads only the first
 * row, so clearing before adding makes sure the package read back is the one just written.
 */
using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace VelnoRo.LocalDB
{
    public class UpgradeService:IUpgradeService
    {
        /// <summary>
        /// This name is also the prefix of the detail table, so renaming it renames
        /// cc_upgrade_detail in every detail query as well.
        /// </summary>
        string tableName = "cc_upgrade";

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 添加升级包信息
        /// </summary>
        public string AddUpgrade(SQLiteHelper sqliteHelper, SQLiteConnection conn,Upgrade upgrade)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // The line break and spaces inside the column list are only whitespace to SQLite.
            // download_url is stored in file_package_path. admin_run and rerun_service are written
            // as quoted strings, which GetUpgrade converts back to integers.
            return sqliteHelper.ExecID(conn, "insert into " +tableName+" (id,upgrade_id\r\n                                            ,upgrade_version,file_package_path,file_version,admin_run,rerun_service) values(null,'" + 
                SqlText(upgrade.upgrade_id) + "','" + SqlText(upgrade.upgrade_version) + "','" + SqlText(upgrade.download_url)+"','"+
                SqlText(upgrade.file_version)+"','"+upgrade.admin_run.ToString()+"','"+upgrade.rerun_service.ToString()+"');");
        }

        public Upgrade GetUpgrade(SQLiteHelper sqliteHelper,SQLiteConnection conn)
        {

            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            Upgrade upgrade = null;
            // The query has no filter or ordering, so the first row SQLite returns is used. An
            // empty table gives null.
            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName, "select * from " +tableName+ ";",1);
            if (dst.Tables[0].Rows.Count > 0)
            {
                upgrade = new Upgrade();
                upgrade.id = Convert.ToInt32(dst.Tables[0].Rows[0]["id"].ToString());
                upgrade.upgrade_id = dst.Tables[0].Rows[0]["upgrade_id"].ToString();
                upgrade.upgrade_version = dst.Tables[0].Rows[0]["upgrade_version"].ToString();
                upgrade.download_url = dst.Tables[0].Rows[0]["file_package_path"].ToString();
                upgrade.file_version = dst.Tables[0].Rows[0]["file_version"].ToString();
                upgrade.admin_run = Convert.ToInt32(dst.Tables[0].Rows[0]["admin_run"].ToString());
                upgrade.rerun_service = Convert.ToInt32(dst.Tables[0].Rows[0]["rerun_service"].ToString());
            }
            return upgrade;
        }

        public void ClearUpgrade(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            sqliteHelper.ExecuteSql(conn,"delete from  "+tableName+";");
        }


        public string AddUpgradeDetail(SQLiteHelper sqliteHelper, SQLiteConnection conn,Upgrade_Detail detail)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Follows the same pattern for the detail table: id is left NULL and type is stored as
            // a quoted string.
            return sqliteHelper.ExecID(conn, "insert into " + tableName + "_detail (id,upgrade_id\r\n                                            ,file_name,type) values(null,'" +
                SqlText(detail.upgrade_id) + "','" + SqlText(detail.file_name) + "','" + detail.type.ToString()  + "');");
        }

        public List<Upgrade_Detail> GetUpgradeDetail(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            List<Upgrade_Detail> l_list = new List<Upgrade_Detail>();

            // Passes the detail table's name as the table argument to ExecDataSet, not tableName.
            DataSet dst = sqliteHelper.ExecDataSet(conn, tableName+"_detail", "select * from " + tableName + "_detail;", 1);

            if (dst != null && dst.Tables.Count > 0)
            {
                if (dst.Tables[0].Rows.Count > 0)
                {
                    Upgrade_Detail detail = null;
                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        detail = new Upgrade_Detail();
                        detail.id = Convert.ToInt32(dr["id"].ToString());
                        detail.upgrade_id = dr["upgrade_id"].ToString();
                        detail.file_name = dr["file_name"].ToString();
                        // type must hold an integer. An empty value makes Convert.ToInt32 throw,
                        // and then the whole list read fails.
                        detail.type = Convert.ToInt32(dr["type"].ToString());
                        l_list.Add(detail);
                    }
                }
            }
            return l_list;
        }

        public void ClearUpgradeDetail(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null)
            {
                sqliteHelper = new SQLiteHelper();
            }
            // Empties only the detail table. ClearUpgrade has to be called separately to remove
            // the package row.
            sqliteHelper.ExecuteSql(conn, "delete from  " + tableName + "_detail;");
        }
    }
}
