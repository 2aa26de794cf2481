using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    public interface IUpgradeRecordService
    {
        /// <summary>
        /// 获得最新的
        /// </summary>
        /// <returns></returns>
        UpgradeRecord GetNewUpgradeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 新增
        /// </summary>
        string AddUpgradeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, UpgradeRecord upgradeRecord);

        /// <summary>
        /// 设置为当前
        /// </summary>
        void UpgradeRecordCurrent(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);

        /// <summary>
        /// 更新
        /// </summary>
        void UpdateUpgradeRecord(SQLiteHelper sqliteHelper, SQLiteConnection conn, UpgradeRecord upgradeRecord);

        /// <summary>
        /// 获取未上报的升级记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<UpgradeRecord> GetUpgradeRecordByNoUpload(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);

        List<UpgradeRecord> GetUpgradeRecordByAll(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);

        /// <summary>
        /// 批量修改已上报
        /// </summary>
        /// <param name="paramIds"></param>
        void BatchUpdateStatus(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, string paramIds);

        /// <summary>
        /// 获得升级依据的版本
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string GetVersion(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, string termId);

        /// <summary>
        /// 获得升级记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        List<UpgradeRecord> GetUpgradeRecord(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn, string version);
    }
}
