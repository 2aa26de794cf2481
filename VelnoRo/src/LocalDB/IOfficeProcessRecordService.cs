using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.LocalDB
{
    public interface IOfficeProcessRecordService
    {
        /// <summary>
        /// 获取办公进程记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<OfficeProcessRecord> Get(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, string courseRecordID);

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="lsUseRecord"></param>
        /// <returns></returns>
        int BatchInsert(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, List<OfficeProcessRecord> lsUseRecord);

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="lsUseRecord"></param>
        /// <returns></returns>
        int BatchUpdate(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, List<OfficeProcessRecord> lsUseRecord);

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="recordIDs"></param>
        void BatchDelete(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, string recordIDs);
    }
}
