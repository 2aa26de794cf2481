using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 表TerminalInfo获取方法
    /// </summary>
    public interface ITerminalInfoService
    {
        #region 获取终端
        /// <summary>
        /// 获取终端
        /// </summary>
        TerminalInfo GetTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 根据ID获取终端
        /// </summary>
        TerminalInfo GetTerminalInfoByID(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id);
        #endregion

        #region 清空终端
        /// <summary>
        /// 清空终端
        /// </summary>
        /// <returns></returns>
        void ClearTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        #endregion

        #region 新增终端
        /// <summary>
        /// 新增终端
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="paramTerminalInfo"></param>
        /// <returns></returns>
        string AddTerminalInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalInfo paramTerminalInfo);
        #endregion
    }
}
