using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 表TerminalHeartbeat获取方法
    /// </summary>
    public interface ITerminalHeartbeatService
    {
        #region 获取终端心跳记录
        /// <summary>
        /// 获取终端心跳记录
        /// </summary>
        TerminalHeartbeat GetTerminalHeartbeat(SQLiteHelper sqliteHelper, SQLiteConnection conn, int intDate);
        #endregion

        #region 新增终端心跳记录
        /// <summary>
        /// 新增终端心跳记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="heartbeat"></param>
        /// <returns></returns>
        string Add(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalHeartbeat heartbeat);
        #endregion


        #region 更新终端心跳记录
        /// <summary>
        /// 更新终端心跳记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="heartbeat"></param>
        /// <returns></returns>
        void Update(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalHeartbeat heartbeat);
        #endregion

        #region 删除终端心跳记录
        /// <summary>
        /// 删除终端心跳记录
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="intDate"></param>
        void DeleteByIntDate(SQLiteHelper sqliteHelper, SQLiteConnection conn, int intDate);
        #endregion

        #region 检查指定终端是否存在
        /// <summary>
        ///  检查指定终端是否存在
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="intDate"></param>
        /// <returns></returns>
        bool Check(SQLiteHelper sqliteHelper, SQLiteConnection conn, int intDate);
        #endregion
    }
}
