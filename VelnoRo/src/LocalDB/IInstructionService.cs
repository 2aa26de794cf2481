using System.Collections.Generic;
using System.Data.SQLite;
using VelnoRo.Model;

namespace VelnoRo.LocalDB
{
    /// <summary>
    /// 表CCInstruction接口方法
    /// </summary>
    public interface IInstructionService
    {
        #region 指令
        /// <summary>
        /// 获取指令
        /// </summary>
        cc_instruction GetInstruction(SQLiteHelper sqliteHelper, SQLiteConnection conn, string id);

        /// <summary>
        /// 新增指令
        /// </summary>
        /// <param name="sqliteHelper"></param>
        /// <param name="conn"></param>
        /// <param name="instruction"></param>
        /// <returns></returns>
        string AddInstruction(SQLiteHelper sqliteHelper, SQLiteConnection conn, cc_instruction instruction);

        /// <summary>
        /// 获取指令
        /// </summary>
        List<vTerminalInstructionUpdate> GetInstructionByExec(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        /// <summary>
        /// 修改指令
        /// </summary>
        void UpdateInstruction(SQLiteHelper sqliteHelper, SQLiteConnection conn, cc_instruction instruction);

        /// <summary>
        /// 根据类定获取执行指令
        /// </summary>
        cc_instruction GetInstructionByTypeID(SQLiteHelper sqliteHelper, SQLiteConnection conn, int typeID);

        /// <summary>
        /// 批量设置状态
        /// </summary>
        void BatchInstructionByIDs(SQLiteHelper sqliteHelper, SQLiteConnection conn, string ids);


        /// <summary>
        /// 更新网速测试结果
        /// </summary>
        /// <returns></returns>
        int UpdateSpeedTestResult(SQLiteHelper sqliteHelper, SQLiteConnection conn, decimal uploadSpeed, decimal downLoadSpeed);

        /// <summary>
        /// 读取未执行的指令
        /// </summary>
        cc_instruction GetInsNoExec(SQLiteHelper sqliteHelper, SQLiteConnection conn);

        #endregion
    }
}
