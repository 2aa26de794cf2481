using VelnoRo.Model;
using System.Collections.Generic;
using System.Data;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 课程看黑名单
    /// </summary>
    public interface IWhitelistService
    {
        /// <summary>
        /// 获取黑白名单
        /// </summary>
        /// <returns></returns>
        DataTable GetProcessWhitelist();

        DataTable GetProcessBlacklist();
        
        /// <summary>
        /// 批量添加进程记录
        /// </summary>
        /// <param name="lsProcessRecord"></param>
        /// <returns></returns>
        string BatchAddProcessRecord(List<ProcessRecord> lsProcessRecord);

        /// <summary>
        /// 批量增加未知进程
        /// </summary>
        /// <param name="lsProcessRecord"></param>
        /// <returns></returns>
        string BatchAddProcessUnknown(List<vProcessUnknownAdd> lsProcessRecord);
    }
}
