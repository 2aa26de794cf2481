using System;
using System.Collections.Generic;
using System.Data;
using VelnoRo;
using VelnoRo.Model;
using VelnoRo.ServerDB.IServices;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 参数服务
    /// </summary>
    public class ParameSetService : IParameSetService
    {
        private MainHttpClient _MainClient;
        public ParameSetService ( MainHttpClient mainClient )
        {
            if (mainClient == null)
                _MainClient = new MainHttpClient();
            else
                _MainClient = mainClient;
        }
        /// <summary>
        /// 根据学校获取参数配置
        /// </summary>
        /// <param name="paramSchoolID">学校ID</param>
        /// <returns></returns>
        public System.Data.DataTable GetParameterSetBySchool(string paramSchoolID)
        {
            DataTable paramData = new DataTable();
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("SchoolID", paramSchoolID);

                string obj = _MainClient.HttpPost("ParameterSet/GetClientParamBySchoolID", param);
                DataSet ds = CommonMethod.Json2Ds(obj);
                if (ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    if (Convert.ToBoolean(ds.Tables[0].Rows[0]["IsSuccess"]))
                    {
                        paramData = ds.Tables[1];
                    }
                    else
                    {
                        CommonMethod.WriteLogErr(obj.ToString());
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(obj.ToString());
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("paramSchoolID:" + paramSchoolID + " 错误信息:" + ex.Message);
            }
            return paramData;
        }
    }
}
