/*
 * Declares storage for start-up program records: add one record and get a string back, read all
 * records into a list, or clear them.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public interface IBootRunService
    {
        #region 添加开机运行程序状况记录
        string AddBootRun(SQLiteHelper sqliteHelper, SQLiteConnection conn, BootRun myBootRun);
        #endregion

        #region 获取计算机开机运行的应用程序
        List<BootRun> GetBootRun(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        #endregion

        #region 清空计算机开机运行的应用程序
        void ClearBootRun(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        #endregion
    }
}
