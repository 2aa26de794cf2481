namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 终端网络信息
    /// </summary>
    public interface ITerminalNetService
    {
        /// <summary>
        /// 添加终端网络信息
        /// </summary>
        /// <param name="terminal_info_id">终端设备主键</param>
        /// <param name="local_ip_address">终端IP地址</param>
        /// <param name="ip_subnet">终端子网掩码</param>
        /// <param name="macAddress">终端Mac地址</param>
        /// <returns></returns>
        string SaveTerminalNetWork(string terminal_info_id, string local_ip_address, string ip_subnet, string macAddress);
    }
}
