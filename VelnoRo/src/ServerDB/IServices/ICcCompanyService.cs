using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.IServices
{
    /// <summary>
    /// 公司代码数据操作相关服务
    /// </summary>
    public interface ICcCompanyService
    {
        /// <summary>
        /// 根据公司代码获取改代码下关联的学校
        /// </summary>
        /// <param name="companyCode"></param>
        /// <returns></returns>
        List<vSchoolInfo> CompanySchoolList(string companyCode);

        /// <summary>
        /// 保存公司终端信息
        /// </summary>
        /// <param name="parameters">请求参数</param>
        /// <returns></returns>
        BaseResult<InstallRstDto> SaveTerminalInfo(IDictionary<string, string> parameters);
    }
}
