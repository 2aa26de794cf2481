using VelnoRo.Model;
using System;
using System.Collections.Generic;


namespace VelnoRo.ServerDB
{
    /// <summary>
    /// 班级信息处理
    /// </summary>
    public class ClassAdjustService : IClassAdjustService
    {
        private MainHttpClient _MainClient;
        public ClassAdjustService(MainHttpClient mainClient)
        {
            if (mainClient == null)
            {
                _MainClient = new MainHttpClient();
                return;
            }
            _MainClient = mainClient;
        }

        /// <summary>
        /// 获取班级列表：paramSchoolID为学校ID
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <returns></returns>
        public List<vClassList> GetClassList(string paramSchoolID)
        {
            List<vClassList> lsItem = new List<vClassList>();
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("SchoolID", paramSchoolID);
                var output = _MainClient.HttpPost("ClassAdjust/GetClassList", parameters).FromJSON<BaseResultList<vClassList>>();
                if (!output.IsSuccess)
                {
                    CommonMethod.WriteLogErr(output.Message);
                }
                if (output.Data != null && output.Data.Count > 0)
                {
                    lsItem = output.Data;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return lsItem;
        }

        /// <summary>
        /// 根据SchoolID获取班级名称和班级编码列表
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <returns></returns>
        public List<vClassRoom> GetMutiClassRoomBySchoolID(string paramSchoolID)
        {
            List<vClassRoom> lsClassRoom = new List<vClassRoom>();
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("ID", paramSchoolID);
                var output = _MainClient.HttpPost("ClassAdjust/GetMutiClassRoomBySchoolID", parameters).FromJSON<BaseResultList<vClassRoom>>();
                if (!output.IsSuccess)
                {
                    CommonMethod.WriteLogErr(output.Message);
                }
                if (output.Data != null && output.Data.Count > 0)
                {
                    lsClassRoom = output.Data;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return lsClassRoom;
        }

        /// <summary>
        /// 该学校名称 GuidId 为班级GUID属性
        /// </summary>
        /// <param name="paramSchoolID"></param>
        /// <returns></returns>
        public List<vClassList> GetSchoolRoomList(string paramSchoolID)
        {
            List<vClassList> lsItem = new List<vClassList>();
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                string retStr = _MainClient.HttpPost("ClassAdjust/GetSchoolRoomList?schoolId=" + paramSchoolID, parameters);
                if (!string.IsNullOrEmpty(retStr))
                {
                    var output = retStr.FromJSON<BaseResultList<vClassList>>();
                    if (!output.IsSuccess)
                    {
                        CommonMethod.WriteLogErr(retStr);
                    }
                    if (output.Data != null && output.Data.Count > 0)
                    {
                        lsItem = output.Data;
                    }
                }
                else
                {
                    lsItem = null;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return lsItem;
        }
    }
}
