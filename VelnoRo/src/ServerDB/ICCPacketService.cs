using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.ServerDB
{
    public interface ICCPacketService
    {
        /// <summary>
        /// 开关机数据包存入数据库
        /// </summary>
        /// <param name="packet">开关机数据包</param>
        /// <returns>操作结果数据包</returns>
        AbpResult<vTerminalInstruction> Save(vPacketInfo packet);

        /// <summary>
        /// 批量更新立即执行指令状态
        /// </summary>
        /// <param name="lsTerminalInstruction">实体数据</param>
        /// <returns>执行结果</returns>
        string UpdateTerminalInstructionState(List<vTerminalInstructionUpdate> lsTerminalInstruction);
    }
}
