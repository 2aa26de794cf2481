using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 表TerminalInfo获取方法
    /// </summary>
    public interface ITerminalInfoExtendService
    {
        #region 获取终端
        /// <summary>
        /// 获取终端
        /// </summary>
        TerminalInfoExtend GetTerminalInfoExtend(SQLiteHelper sqliteHelper, SQLiteConnection conn, string terminalInfoID);
        #endregion

        #region 清空终端
        /// <summary>
        /// 清空终端
        /// </summary>
        /// <returns></returns>
        void ClearTerminalInfoExtend(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        #endregion

        #region 新增终端
        /// <summary>
        /// 新增终端
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="terminalInfoExtend"></param>
        /// <returns></returns>
        string AddTerminalInfoExtend(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalInfoExtend terminalInfoExtend);
        #endregion
    }
}
