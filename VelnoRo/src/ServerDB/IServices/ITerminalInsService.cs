namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 立即执行
    /// </summary>
    public interface ITerminalInsService
    {
        /// <summary>
        /// 修改立即执行指令U盘状态
        /// </summary>
        /// <param name="paramTerStatus"></param>
        /// <param name="paramID"></param>
        /// <returns></returns>
        string UpdateUDiskStatus(int paramTerStatus, string paramID);
    }
}
