using VelnoRo.Model;
using VelnoRo.ServerDB.IServices;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace VelnoRo.ServerDB.Services
{
    public class WhitelistService : IWhitelistService
    {
        private MainHttpClient _MainClient;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WhitelistService(MainHttpClient mainClient)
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
        /// 获取全部进程白名单信息
        /// </summary>
        public DataTable GetProcessWhitelist()
        {
            DataTable _DataTable = new DataTable();
            
            try
            {

                var retJson = this._MainClient.HttpPost("ProcessRecord/GetProcessNameList", new Dictionary<string, string>());
                var result = retJson.FromJSON<BaseResultList<vProcess>>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteLogErr(retJson);
                }
                else
                {
                    _DataTable.Columns.Add("id", typeof(string));
                    _DataTable.Columns.Add("process_name", typeof(string));
                    _DataTable.Columns.Add("create_date", typeof(string));

                    if (result.Data != null)
                    {
                        DataRow dataRow = null;
                        foreach (var item in result.Data)
                        {
                            dataRow = _DataTable.NewRow();
                            dataRow["id"] = item.id;
                            dataRow["process_name"] = item.process_name;
                            dataRow["create_date"] = DateConvert.DateTimeNow;
                            _DataTable.Rows.Add(dataRow);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }

            return _DataTable;
        }

        /// <summary>
        /// 获取全部进程黑名单信息
        /// </summary>
        public DataTable GetProcessBlacklist()
        {
            DataTable _DataTable = new DataTable();

            try
            {
                var retJson = this._MainClient.HttpPost("ProcessRecord/GetProcessBlacklist",new Dictionary<string, string>());
                var result = retJson.FromJSON<BaseResultList<vProcess>>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteLogErr(retJson);
                }
                else
                {
                    _DataTable.Columns.Add("id", typeof(string));
                    _DataTable.Columns.Add("process_name", typeof(string));
                    _DataTable.Columns.Add("create_date", typeof(string));

                    if (result.Data != null)
                    {
                        DataRow dataRow = null;
                        foreach (var item in result.Data)
                        {
                            dataRow = _DataTable.NewRow();
                            dataRow["id"] = item.id;
                            dataRow["process_name"] = item.process_name;
                            dataRow["create_date"] = DateConvert.DateTimeNow;
                            _DataTable.Rows.Add(dataRow);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                CommonMethod.WriteLogErr(e.Message);
            }

            return _DataTable;
        }

        /// <summary>
        /// 批量添加进程记录
        /// </summary>
        public string BatchAddProcessRecord(List<ProcessRecord> lsProcessRecord)
        {
            string strResult = string.Empty;

            try
            {
                var postBatchAddProcessRecord = new Model.vBatchAddProcessRecord { process_record_list = lsProcessRecord, submit_date = DateConvert.DateTimeNow };
                var postBatchAddProcessRecordJSON = CommonMethod.Obj2Json<vBatchAddProcessRecord>(postBatchAddProcessRecord);
                strResult = this._MainClient.PostResponseJson("ProcessRecord/BatchInsertNew", postBatchAddProcessRecordJSON);
                var result = strResult.FromJSON<BaseResult>();
                if (!string.IsNullOrEmpty(result.Message))
                {
                    CommonMethod.WriteLogErr(result.Message);
                }
                strResult = result.IsSuccess ? "1" : "";
            }
            catch (Exception e)
            {
                strResult = "";
                CommonMethod.WriteLogErr(e.Message);
            }

            return strResult;
        }

        /// <summary>
        /// 批量添加进程未知记录
        /// </summary>
        public string BatchAddProcessUnknown(List<vProcessUnknownAdd> lsProcessRecord)
        {
            string strResult = string.Empty;

            try
            {
                var postBatchAddProcessRecord = new Model.vProcessUnknownBatchAdd { process_list = lsProcessRecord, submit_date = DateConvert.DateTimeNow };
                var postBatchAddProcessRecordJSON = CommonMethod.Obj2Json<vProcessUnknownBatchAdd>(postBatchAddProcessRecord);
                strResult = this._MainClient.PostResponseJson("ProcessRecord/UnknownProBatchInsert", postBatchAddProcessRecordJSON);
                var result = strResult.FromJSON<BaseResult>();
                if (!result.IsSuccess)
                {
                    CommonMethod.WriteLogErr(result.Message);
                }
                strResult = result.IsSuccess ? "1" : "";
            }
            catch (Exception e)
            {
                strResult = "";
                CommonMethod.WriteLogErr(e.Message);
            }

            return strResult;
        }

    }
}
