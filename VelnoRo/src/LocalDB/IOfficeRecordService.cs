using VelnoRo.Model;
using System.Collections.Generic;
using System.Data.SQLite;

namespace VelnoRo.LocalDB
{
    public interface IOfficeRecordService
    {
        /// <summary>
        /// 新增办公记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        string Add(SQLiteHelper sqliteHelper, SQLiteConnection conn, OfficeRecord param);

        /// <summary>
        /// 修改办公记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        string Update(SQLiteHelper sqliteHelper, SQLiteConnection conn, OfficeRecord param);

        /// <summary>
        /// 获取办公记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="useDate"></param>
        /// <returns></returns>
        List<OfficeRecord> Get(SQLiteHelper sqliteHelper, SQLiteConnection conn, string useDate);

        /// <summary>
        /// 获取某个日期前办公记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="useDate"></param>
        /// <returns></returns>
        List<vOfficeRecord> GetBeforeDate(SQLiteHelper sqliteHelper, SQLiteConnection conn, int useDate);

        /// <summary>
        /// 批量删除办公记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="ids"></param>
        void BatchDelete(SQLiteHelper sqliteHelper, SQLiteConnection conn, string ids);
    }
}
