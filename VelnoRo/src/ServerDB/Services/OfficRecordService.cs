using System;
using System.Collections.Generic;
using VelnoRo;
using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 办公记录
    /// </summary>
    public class OfficRecordService : IOfficRecordService
    {
        private MainHttpClient _MainClient;
        public OfficRecordService(MainHttpClient mainClient)
        {
            if (mainClient == null)
                _MainClient = new MainHttpClient();
            else
                _MainClient = mainClient;
        }

        /// <summary>
        /// 办公记录新增（异步模式）
        /// </summary>
        /// <param name="lsOfficeRecord">办公记录实体泛型</param>
        public string BatchAddOfficeRecordsAsync_Cur(List<vOfficeRecord> lsOfficeRecord)
        {
            string reStr = string.Empty;
            try
            {
                vBatchOfficeRecord OfficeRecord = new vBatchOfficeRecord
                {
                    AddList = lsOfficeRecord
                };
                string vals = CommonMethod.Obj2Json(OfficeRecord);
                var baseResult= JsonExtension.FromJSON<BaseResult>(_MainClient.PostResponseJson("OfficeRecord/BatchAddRecordsAsync", vals));
                if (!string.IsNullOrEmpty(baseResult.Message))
                {
                    CommonMethod.WriteLogErr(baseResult.Message);
                }
                return baseResult.IsSuccess ? "1" : "";

            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return reStr;
        }

        public string BatchSaveOfficeRecord(List<vOfficeRecord> list)
        {
            string reStr = string.Empty;
            try
            {
                vBatchOfficeRecord OfficeRecord = new vBatchOfficeRecord
                {
                    AddList = list
                };
                string vals = CommonMethod.Obj2Json(OfficeRecord);
                reStr = _MainClient.PostResponseJson("OfficeRecord/BatchSave", vals);
                var baseResult = JsonExtension.FromJSON<BaseResult>(reStr);
                if (!string.IsNullOrEmpty(baseResult.Message))
                {
                    CommonMethod.WriteLogErr(baseResult.Message);
                }
                return baseResult.IsSuccess ? "1" : "";
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return reStr;
        }
    }
}
