using VelnoRo.Model;
using System.Collections.Generic;
using System.Data.SQLite;

namespace VelnoRo.LocalDB
{
    public interface IProcessBlacklistService
    {
        /// <summary>
        /// 获取黑名单列表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ProcessBlacklist> GetList(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="lsRecord"></param>
        int BatchInsert(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, List<ProcessBlacklist> lsRecord);

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void Clear(SQLiteHelper sqliteHelper, SQLiteConnection conn);
    }
}
