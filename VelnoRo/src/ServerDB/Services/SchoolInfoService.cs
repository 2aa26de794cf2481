using System;
using System.Collections.Generic;
using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 学校操作公共函数
    /// </summary>
    public class SchoolInfoService : ISchoolInfoService
    {
        #region 构造函数
        private MainHttpClient _MainClient;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainClient"></param>
        public SchoolInfoService(MainHttpClient mainClient)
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
        #region 实现接口方法
        /// <summary>
        /// 获取学校列表
        /// </summary>
        /// <param name="name">学校名称</param>
        /// <param name="code">国家资产编码</param>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<vSchoolInfo> GetSchoolList(string name, string code, string id)
        {
            List<vSchoolInfo> schoolList = new List<vSchoolInfo>();
            try
            {
                string strReturn = _MainClient.HttpGet("SchoolInfo/GetSchoolListClient?name=" + name + "&code=" + code);
                if (!string.IsNullOrEmpty(strReturn))
                {
                    BaseResultList<vSchoolInfo> lsSchoolReturn = strReturn.FromJSON<BaseResultList<vSchoolInfo>>();
                    if (!lsSchoolReturn.IsSuccess)
                    {
                        CommonMethod.WriteLogErr(lsSchoolReturn.Message);
                    }
                    if ((lsSchoolReturn != null) && lsSchoolReturn.Data.Count>0)
                    {
                        schoolList = lsSchoolReturn.Data;
                    }
                    lsSchoolReturn = null;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return schoolList;
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="code">国家资产编码</param>
        /// <returns></returns>
        public List<vSchoolInfo> GetSchoolListByCode(string code)
        {
            List<vSchoolInfo> schoolList = new List<vSchoolInfo>();
            try
            {
                string strReturn = _MainClient.HttpGet("SchoolInfo/GetSchoolInfoByCode?code=" + code);
                if (!string.IsNullOrEmpty(strReturn))
                {
                    BaseResult<vSchoolInfo> lsSchoolReturn = strReturn.FromJSON<BaseResult<vSchoolInfo>>();
                    if (!lsSchoolReturn.IsSuccess)
                    {
                        CommonMethod.WriteLogErr(lsSchoolReturn.Message);
                    }
                    if ((lsSchoolReturn != null) && lsSchoolReturn.Data!=null)
                    {
                        schoolList.Add(lsSchoolReturn.Data);
                    }
                    lsSchoolReturn = null;
                }
                else
                {
                    schoolList = null;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                schoolList = null;
            }
            return schoolList;
        }

        /// <summary>
        /// 获取学校列表
        /// </summary>
        /// <returns></returns>
        public List<vSchoolInfo> GetSchoolDemoList()
        {
            List<vSchoolInfo> schoolList = new List<vSchoolInfo>();
            try
            {
                string strReturn = "{\"message\":\"\",\"isSuccess\":true,\"data\":[{\"id\":\"99c210dc-2823-4c76-a0d7-38608fb50d70\",\"fullName\":\"示例学校01\",\"unitID\":null,\"schoolcode\":\"50D70\",\"code\":\"3153000865\",\"shortname\":null,\"section_name\":\"初中三年制\"},{\"id\":\"2e4793c9-56a3-4225-9694-38701c1a86ba\",\"fullName\":\"示例学校02\",\"unitID\":null,\"schoolcode\":\"A86BA\",\"code\":\"3153001374\",\"shortname\":null,\"section_name\":\"初中三年制\"},{\"id\":\"6a6b402a-f4f0-4b87-8961-38587948f5aa\",\"fullName\":\"示例学校03\",\"unitID\":null,\"schoolcode\":\"8F5AA\",\"code\":\"2153004043\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"9d487f93-0483-45f1-bbc0-386603223f1d\",\"fullName\":\"示例学校04\",\"unitID\":null,\"schoolcode\":\"23F1D\",\"code\":\"2153000413\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"9a51b4b3-c5e2-4999-9ccf-386750f77601\",\"fullName\":\"示例学校05\",\"unitID\":null,\"schoolcode\":\"77601\",\"code\":\"2153023556\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"5209d70b-104d-40fc-a086-38686138c5dd\",\"fullName\":\"示例学校06\",\"unitID\":null,\"schoolcode\":\"8C5DD\",\"code\":\"2153020631\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"3514e158-18af-4d18-94c2-386d33897848\",\"fullName\":\"示例学校07\",\"unitID\":null,\"schoolcode\":\"97848\",\"code\":\"2153022702\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"a262fc44-354c-441a-9b51-386d9691dfeb\",\"fullName\":\"示例学校08\",\"unitID\":null,\"schoolcode\":\"1DFEB\",\"code\":\"2153015105\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"a3d674c6-a32f-48c8-90e5-3874d85be5ba\",\"fullName\":\"示例学校09\",\"unitID\":null,\"schoolcode\":\"BE5BA\",\"code\":\"3153000682\",\"shortname\":null,\"section_name\":\"初中三年制\"},{\"id\":\"415d78ab-b5fc-4854-8488-387b8c94b1b2\",\"fullName\":\"示例学校10\",\"unitID\":null,\"schoolcode\":\"4B1B2\",\"code\":\"2153030671\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"2e7a136a-f492-45ce-ab07-38872d53ff70\",\"fullName\":\"示例学校11\",\"unitID\":null,\"schoolcode\":\"3FF70\",\"code\":\"3453000053\",\"shortname\":null,\"section_name\":\"完全中学\"},{\"id\":\"c26c5145-8548-4296-a697-3889aaf71273\",\"fullName\":\"示例学校12\",\"unitID\":null,\"schoolcode\":\"71273\",\"code\":\"2153000800\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"355fe933-b128-4689-807a-388b61ead8d2\",\"fullName\":\"示例学校13\",\"unitID\":null,\"schoolcode\":\"AD8D2\",\"code\":\"2153008729\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"e137b084-fb2c-4ee6-bb1e-388b66c1ff1a\",\"fullName\":\"示例学校14\",\"unitID\":null,\"schoolcode\":\"1FF1A\",\"code\":\"2153023768\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"05ab9946-aadc-4acc-b341-388f6f731a54\",\"fullName\":\"示例学校15\",\"unitID\":null,\"schoolcode\":\"31A54\",\"code\":\"2153008500\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"5c5f1895-43dd-4c1a-802c-389aac796b50\",\"fullName\":\"示例学校16\",\"unitID\":null,\"schoolcode\":\"96B50\",\"code\":\"2153004035\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"8c66c015-b4c3-438e-971e-389b1efb4bb6\",\"fullName\":\"示例学校17\",\"unitID\":null,\"schoolcode\":\"B4BB6\",\"code\":\"2153002218\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"f3b925ff-3972-4350-ab4e-389fb8213f36\",\"fullName\":\"示例学校18\",\"unitID\":null,\"schoolcode\":\"13F36\",\"code\":\"2153001546\",\"shortname\":null,\"section_name\":\"小学六年制\"},{\"id\":\"909ced55-9d38-4a3d-ad41-38a5696e519d\",\"fullName\":\"示例机构19\",\"unitID\":null,\"schoolcode\":\"E519D\",\"code\":null,\"shortname\":null,\"section_name\":\"教育局\"},{\"id\":\"65609848-a8a5-4734-a0e5-38ab39bb6a65\",\"fullName\":\"示例学校20\",\"unitID\":null,\"schoolcode\":\"B6A65\",\"code\":\"2153017912\",\"shortname\":null,\"section_name\":\"小学六年制\"}],\"dataCount\":20}";
                if (!string.IsNullOrEmpty(strReturn))
                {
                    BaseResultList<vSchoolInfo> lsSchoolReturn = strReturn.FromJSON<BaseResultList<vSchoolInfo>>();
                    if (!lsSchoolReturn.IsSuccess)
                    {
                        CommonMethod.WriteLogErr(lsSchoolReturn.Message);
                    }
                    if ((lsSchoolReturn != null) && lsSchoolReturn.Data.Count > 0)
                    {
                        schoolList = lsSchoolReturn.Data;
                    }
                    lsSchoolReturn = null;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return schoolList;
        }

        #endregion
    }
}
