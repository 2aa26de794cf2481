using VelnoRo.Model;
using VelnoRo.ServerDB.IServices;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace VelnoRo.ServerDB.Services
{
    public class UpgradesService : IUpgradesService
    {
        private MainHttpClient _MainClient;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UpgradesService(MainHttpClient mainClient)
        {
            if (mainClient == null)
            {
                this._MainClient = new MainHttpClient();
            }
            else
            {
                this._MainClient = mainClient;
            }
        }

        /// <summary>
        /// 根据学校编号，当前版本号获取是否要升级
        /// </summary>
        public vUpgrade GetUpgradeVersions(string schoolid, string currentversion)
        {
            vUpgrade _vUpgrade = null;

            try
            {
                IDictionary<string, string> _parms = new Dictionary<string, string>();
                _parms.Add("currentVersion", currentversion);
                _parms.Add("schoolid", schoolid);
                var ret = this._MainClient.HttpPost("cc_upgrade/GetUpgradeVersions", _parms);
                var result = ret.FromJSON<BaseResult<vUpgrade>>();
                if (result != null)
                {
                    if (result.IsSuccess == true)
                    {
                        _vUpgrade = result.Data;
                    }
                }
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr("currentVersion:" + currentversion + ",schoolid:" + schoolid + e.Message);
            }

            return _vUpgrade;
        }

        /// <summary>
        /// 批量添加升级更新记录
        /// </summary>
        public string AddUpgradeRecord(List<UpgradeRecord> lsUpgradeRecord, string defaultSchoolID, string defaultTermID)
        {
            string strRet = string.Empty;

            try
            {
                vUpgradeBatchSub vUpgradeBatchAdd = new vUpgradeBatchSub();
                vUpgradeBatchAdd.UpgradeRecordList = new List<UpgradeRecord>();
                lsUpgradeRecord.ForEach(t =>
                {
                    if (string.IsNullOrEmpty(t.school_id)) { t.school_id = defaultSchoolID; }
                    if (string.IsNullOrEmpty(t.terminalinfo_id)) { t.terminalinfo_id = defaultTermID; }
                    vUpgradeBatchAdd.UpgradeRecordList.Add(t);
                });
                string postData = CommonMethod.Obj2Json<vUpgradeBatchSub>(vUpgradeBatchAdd);
                var ret = this._MainClient.PostResponseJson("cc_upgrade_record/BatchAdd", postData);
                var result = ret.FromJSON<BaseResult>();
                if (!string.IsNullOrEmpty(result.Message))
                {
                    CommonMethod.WriteLogErr(result.Message);
                }
                strRet = result.IsSuccess ? "1" : "";
            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr( e.Message);
                strRet = "";
            }

            return strRet;
        }


    }
}
