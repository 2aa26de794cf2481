using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 学校管理员（cc_admin_info）
    /// </summary>
    public class AdminInfoService : IAdminInfoService
    {
        public List<AdminInfo> GetAdminInfoList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            List<AdminInfo> list = new List<AdminInfo>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, "cc_admin_info", "select * from cc_admin_info;");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(new AdminInfo
                {
                    EmployeeID = dr["employee_id"].ToString(),
                    EmployeeName = dr["employee_name"].ToString(),
                    Mobile = dr["mobile"].ToString(),
                    UserName = dr["user_name"].ToString(),
                    PassWord = dr["pass_word"].ToString(),
                    CreateDate = dr["create_date"].ToString()
                });
            }
            return list;
        }

        public bool AdminTableExists(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            return sqliteHelper.ExecValue(conn, "select COUNT(*) from sqlite_master where type='table' and name='cc_admin_info'") > 0;
        }

        /// <summary>
        /// 默认管理员：第一条记录，无记录时为 null
        /// </summary>
        public AdminInfo GetAdminByDefault(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            List<AdminInfo> list = GetAdminInfoList(sqliteHelper, conn);
            return list.Count > 0 ? list[0] : null;
        }

        public void ClearAdminInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            sqliteHelper.ExecuteSql(conn, "cc_admin_info", "delete from cc_admin_info;");
        }
    }
}
