using System;
using System.Collections.Generic;
using VelnoRo;
using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 故障申报
    /// </summary>
    public class RepairAppService : IRepairAppService
    {
        private MainHttpClient _MainClient;
        public RepairAppService() : this(null)
        {
        }

        public RepairAppService ( MainHttpClient mainClient )
        {
            if (mainClient == null)
                _MainClient = new MainHttpClient();
            else
                _MainClient = mainClient;
        }

        /// <summary>
        /// 根据存储位置类别和存储位置ID获取维修类型
        /// </summary>
        /// <param name="storageCageoty">存储位置类别</param>
        /// <param name="storageID">存储位置ID</param>
        /// <returns></returns>
        public List<vRepairItem> GetRepairTypeList(string storageCageoty, string storageID)
        {
            List<vRepairItem> repairList = new List<vRepairItem>();
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();

                param.Add("storage_cageoty", storageCageoty);
                param.Add("storage_id", storageID);

                string obj = _MainClient.HttpPost("Repair/GetRepairTypeList", param);
                if (!string.IsNullOrEmpty(obj))
                {
                    var baseResult = JsonExtension.FromJSON<BaseResultList<vRepairItem>>(obj);
                    if (!baseResult.IsSuccess)
                    {
                        CommonMethod.WriteLogErr(baseResult.Message);
                    }
                    if (baseResult.Data != null && baseResult.Data.Count > 0)
                    {
                        repairList = baseResult.Data;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return repairList;
        }

        /// <summary>
        /// 根据维修类型获取常见报修
        /// </summary>
        /// <param name="repairTypeID">维修类型</param>
        /// <returns></returns>
        public List<CommonItem> GetDescListByTypeID(string repairTypeID)
        {
            List<CommonItem> commonItemList = new List<CommonItem>();
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("repair_type_id", repairTypeID);

                string obj = _MainClient.HttpPost("Repair/GetDescListByTypeID", param);
                BaseResultList<CommonItem> baseResult = JsonExtension.FromJSON<BaseResultList<CommonItem>>(obj);
                if (!baseResult.IsSuccess)
                {
                    CommonMethod.WriteLogErr(baseResult.Message);
                }
                if (baseResult.Data != null && baseResult.Data.Count > 0)
                {
                    commonItemList = baseResult.Data;
                }
               
            }
            catch (Exception ex )
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return commonItemList;
        }

        /// <summary>
        /// 校验存储位置是否正在维修
        /// </summary>
        /// <param name="schoolID">学校ID</param>
        /// <param name="repartTypeID">维修类型</param>
        /// <param name="storageID">存储位置ID</param>
        /// <param name="category">分类</param>
        /// <param name="code">机器编号</param>
        /// <returns>大于0说明已经在维修中 -1检测异常</returns>
        public BaseResult CheckIsRepair(Guid? schoolID, Guid? repartTypeID, Guid? storageID, int? category, string code)
        {
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("school_id", schoolID.HasValue ? schoolID.Value.ToString() : string.Empty);
                param.Add("repair_type_id", repartTypeID.HasValue ? repartTypeID.Value.ToString() : string.Empty);
                param.Add("storage_id", storageID.HasValue ? storageID.Value.ToString() : string.Empty);
                param.Add("storage_category", category.HasValue ? category.Value.ToString() : string.Empty);
                param.Add("equipment_code", code);

                string obj = _MainClient.HttpPost("Repair/CheckIsRepair", param);
                BaseResult baseResult = JsonExtension.FromJSON<BaseResult>(obj);
                if (!string.IsNullOrEmpty(baseResult.Message))
                {
                    CommonMethod.WriteLogErr(baseResult.Message);
                }
                return baseResult;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                return new BaseResult() { IsSuccess = false, Message = ex.Message, DataCount = 0 };
            }
        }


        /// <summary>
        /// 样品报修信息提交
        /// </summary>
        /// <param name="vRepairApp">Repair_App实体</param>
        /// <returns></returns>
        public BaseResult AddRepairApp(vRepairApp vRepairApp)
        {
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();

                param.Add("school_id", vRepairApp.school_id.HasValue ? vRepairApp.school_id.Value.ToString() : string.Empty);
                param.Add("repair_type_id", vRepairApp.repair_type_id.HasValue ? vRepairApp.repair_type_id.Value.ToString() : string.Empty);
                param.Add("breakdown_reason", vRepairApp.breakdown_reason);
                param.Add("app_date", vRepairApp.app_date.HasValue ? DateConvert.ToDataTimeString(vRepairApp.app_date.Value) : string.Empty);
                param.Add("employee_id", vRepairApp.employee_id.HasValue ? vRepairApp.employee_id.Value.ToString() : string.Empty);
                param.Add("storage_id", vRepairApp.storage_id.HasValue ? vRepairApp.storage_id.Value.ToString() : string.Empty);
                param.Add("storage_category", vRepairApp.storage_category.HasValue ? vRepairApp.storage_category.Value.ToString() : string.Empty);
                param.Add("equipment_code", vRepairApp.equipment_code);
                param.Add("is_hardware_failure", vRepairApp.is_hardware_failure.HasValue ? vRepairApp.is_hardware_failure.Value.ToString() : string.Empty);

                string result = this._MainClient.HttpPost("Repair/Insert", param);

                return JsonExtension.FromJSON<BaseResult>(result);
  
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                return new BaseResult() { IsSuccess = false, Message = ex.Message};
            }
        }
    }
}
