using VelnoRo.Model;
using VelnoRo.Model.Server;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 终端关联数据相关服务
    /// </summary>
    public interface ICcRegisterInfoService
    {
        /// <summary>
        /// 保存终端关联数据
        /// </summary>
        /// <param name="clientInfo">客户端数据</param>
        /// <returns></returns>
        BaseResult Save(vCcRegisterInfo clientInfo);

        /// <summary>
        /// 根据终端主键或者MAC获取终端信息
        /// </summary>
        /// <param name="mac">MAC</param>
        /// <param name="terID">终端主键</param>
        /// <returns></returns>
        BaseResult<vCcRegisterInfo> GetInfo(string mac, string terID);
    }
}
