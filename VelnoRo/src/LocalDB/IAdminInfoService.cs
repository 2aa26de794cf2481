using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 表CCRunAsAdmin接口方法
    /// </summary>
    public interface IAdminInfoService
    {
        /// <summary>
        /// 获取管理员列表
        /// </summary>
        /// <returns></returns>
        List<AdminInfo> GetAdminInfoList(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 表是否存在
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool AdminTableExists(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 获取默认账户名和默认密码
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        AdminInfo GetAdminByDefault(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);

        /// <summary>
        /// 清空管理员信息
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        void ClearAdminInfo(SQLiteHelper sqliteHelper, System.Data.SQLite.SQLiteConnection conn);
    }
}
