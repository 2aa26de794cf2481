using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public interface IUpgradeService
    {
        /// <summary>
        /// 新增
        /// </summary>
        string AddUpgrade(SQLiteHelper sqliteHelper, SQLiteConnection conn, Upgrade upgrade);

        /// <summary>
        /// 获取
        /// </summary>
        Upgrade GetUpgrade(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        /// <summary>
        /// 删除
        /// </summary>
        void ClearUpgrade(SQLiteHelper sqliteHelper, SQLiteConnection conn);



        /// <summary>
        /// 新增更新包明细
        /// </summary>
        /// <returns></returns>
        string AddUpgradeDetail(SQLiteHelper sqliteHelper, SQLiteConnection conn, Upgrade_Detail detail);

        /// <summary>
        /// 获得更新包明细列表
        /// </summary>
        /// <returns></returns>
        List<Upgrade_Detail> GetUpgradeDetail(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 删除下载列表
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void ClearUpgradeDetail(SQLiteHelper sqliteHelper, SQLiteConnection conn);
    }
}
