using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public interface IEmployeeService
    {
        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 得到教职工列表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<Employee> GetAllList(SQLiteHelper sqliteHelper, SQLiteConnection conn);
    }
}
