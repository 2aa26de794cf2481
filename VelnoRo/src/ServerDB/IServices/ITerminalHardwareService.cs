using VelnoRo.Model;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 硬件信息处理
    /// </summary>
    public interface ITerminalHardwareService
    {
        /// <summary>
        /// 插入硬件信息表
        /// </summary>
        /// <param name="myTerminalHardwareInfo"></param>
        /// <returns></returns>
        string AddTerminalHardwareInfo(TerminalHardwareInfo myTerminalHardwareInfo);
        /// <summary>
        /// 更新硬件信息表
        /// </summary>
        /// <param name="myTerminalHardwareInfo"></param>
        /// <returns></returns>
        string UpdateTerminalHardwareInfo(TerminalHardwareInfo myTerminalHardwareInfo);
    }
}
