using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 学校教职工（cc_employee）
    /// </summary>
    public class EmployeeService : IEmployeeService
    {
        public void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            sqliteHelper.ExecuteSql(conn, "cc_employee", "delete from cc_employee;");
        }

        public List<Employee> GetAllList(SQLiteHelper sqliteHelper, SQLiteConnection conn)
        {
            if (sqliteHelper == null) sqliteHelper = new SQLiteHelper();
            List<Employee> list = new List<Employee>();
            DataSet ds = sqliteHelper.ExecDataSet(conn, "cc_employee", "select * from cc_employee;");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(new Employee { ID = dr["id"].ToString(), Name = dr["name"].ToString(), Mobile = dr["mobile"].ToString() });
            }
            return list;
        }
    }
}
