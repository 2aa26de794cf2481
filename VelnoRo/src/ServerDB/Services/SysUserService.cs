using System;
using System.Data;
using VelnoRo.Model;
using VelnoRo.ServerDB.IServices;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.Services
{
    public class SysUserService : ISysUserService
    {
        #region 构造函数
        private MainHttpClient _MainClient;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainClient"></param>
        public SysUserService(MainHttpClient mainClient)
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
        #endregion
        #region 接口方法
        /// <summary>
        /// 获取学校的管理员账号
        /// </summary>
        /// <param name="schoolID"></param>
        /// <returns></returns>
        public DataTable GetAdminBySchoolID(string schoolID)
        {
            DataTable dt = new DataTable();
            try
            {
                IDictionary<string, string> myDic = new Dictionary<string, string>();
                myDic.Add("SchoolID", schoolID);
                string strReturn = _MainClient.HttpPost("SysUser/GetUserInfoByRoleAndSchoolID", myDic);
                BaseResult<vRoleUser> rlt = strReturn.FromJSON<BaseResult<vRoleUser>>();
                if (rlt.IsSuccess)
                {
                    dt.Columns.Add("employee_id", typeof(string));
                    dt.Columns.Add("employee_name", typeof(string));
                    dt.Columns.Add("mobile", typeof(string));
                    dt.Columns.Add("user_name", typeof(string));
                    dt.Columns.Add("pass_word", typeof(string));
                    dt.Columns.Add("create_date", typeof(DateTime));
                    if (rlt.Data != null)
                    {
                        DataRow dr = dt.NewRow();
                        dr["employee_id"] = rlt.Data.ID;
                        dr["employee_name"] = rlt.Data.Name;
                        dr["mobile"] = rlt.Data.Mobile;
                        dr["user_name"] = rlt.Data.LoginName;
                        dr["pass_word"] = rlt.Data.PassWords;
                        dr["create_date"] = DateConvert.DateTimeNow;
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(strReturn);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dt;
        }
        #endregion

    }
}
