using VelnoRo.Model;
using System.Collections.Generic;
using System.Data.SQLite;

namespace VelnoRo.LocalDB
{
    public interface IProcessRecordService
    {
        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="lsUseRecord"></param>
        /// <returns></returns>
        int BatchInsert(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, List<ProcessRecord> lsUseRecord);

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="lsUseRecord"></param>
        /// <returns></returns>
        int BatchUpdate(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, List<ProcessRecord> lsUseRecord);

        /// <summary>
        /// 批量移除
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="ids"></param>
        void BatchRemove(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, string ids);

        /// <summary>
        /// 获取进程应用记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ProcessRecord> GetList(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);

        List<ProcessRecord> GetListByCourseRecordIDs(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordIDs);

        List<ProcessRecord> GetListByCourseRecordID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID);

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="courseRecordIds"></param>
        void BatchDeleteByCourseRecordID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordIds);

        void Delete(SQLiteHelper sqliteHelper, SQLiteConnection conn, string courseRecordID);
    }
}
