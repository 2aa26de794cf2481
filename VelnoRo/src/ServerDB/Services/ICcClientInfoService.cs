using VelnoRo.Model;
using VelnoRo.Model.Server;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 客户端控制信息相关服务
    /// </summary>
    public interface ICcClientInfoService
    {
        /// <summary>
        /// 保存客户端控制信息
        /// </summary>
        /// <param name="clientInfo">客户端控制信息</param>
        /// <returns></returns>
        BaseResult Save(vClientInfo clientInfo);

        /// <summary>
        /// 获取公共代码清单
        /// </summary>
        /// <param name="category">类别</param>
        /// <returns></returns>
        List<vPublicCode> GetPublicCodeList(string category);
    }
}
