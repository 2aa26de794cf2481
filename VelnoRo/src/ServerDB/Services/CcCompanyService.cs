using VelnoRo.Model;
using VelnoRo.Model.Server;
using System;
using System.Collections.Generic;
using VelnoRo.ServerDB.IServices;


namespace VelnoRo.ServerDB.Services
{
    public class CcCompanyService : ICcCompanyService
    {
        private MainHttpClient _MainClient;
        public CcCompanyService(MainHttpClient mainClient)
        {
            if (mainClient == null)
            {
                _MainClient = new MainHttpClient();
            }
            else
            {
                _MainClient = mainClient;
            }
        }
        /// <summary>
        /// 公司下学校列表
        /// </summary>
        /// <param name="companyCode"></param>
        /// <returns></returns>
        public List<vSchoolInfo> CompanySchoolList(string companyCode)
        {
            try
            {
                string strResult = _MainClient.HttpGet("CompanyInfo/CompanySchoolList?CompanyCode=" + companyCode);
                BaseResultList<vSchoolInfo> result = strResult.FromJSON<BaseResultList<vSchoolInfo>>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteLogErr(strResult);
                }
                return result.Data == null ? new List<vSchoolInfo>() : result.Data;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("companyCode:" + companyCode + "，消息：" + ex.Message);
            }
            return new List<vSchoolInfo>();
        }

        /// <summary>
        /// 班牌注册
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public BaseResult<InstallRstDto> SaveTerminalInfo(IDictionary<string, string> parameters)
        {
            try
            {
                string strResult = _MainClient.HttpPost("CompanyInfo/CompanyClassTerminal", parameters);
                BaseResult<InstallRstDto> result = strResult.FromJSON<BaseResult<InstallRstDto>>();
                return result;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                return new BaseResult<InstallRstDto>() { IsSuccess = false, Message = ex.Message };
            }
        }
    }
}
