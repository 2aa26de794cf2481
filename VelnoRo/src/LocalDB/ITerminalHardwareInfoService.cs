using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 表TerminalHardwareInfo获取方法
    /// </summary>
    public interface ITerminalHardwareInfoService
    {
        #region 获取终端硬件信息
        /// <summary>
        /// 获取终端硬件信息
        /// </summary>
        TerminalHardwareInfo GetTerminalHardwareInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn, string terminalInfoID);
        #endregion

        #region 清空终端硬件信息
        /// <summary>
        /// 清空终端硬件信息
        /// </summary>
        /// <returns></returns>
        void ClearTerminalHardwareInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn);
        #endregion

        #region 新增终端硬件信息
        /// <summary>
        /// 新增终端硬件信息
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="paramTerminalHardwareInfo"></param>
        /// <returns></returns>
        string AddTerminalHardwareInfo(SQLiteHelper sqliteHelper, SQLiteConnection conn, TerminalHardwareInfo paramTerminalHardwareInfo);
        #endregion
    }
}
