using System;
using System.Data;
using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.Services
{
    public class SpeedTestDetailService : ISpeedTestDetailService
    {
        #region 构造函数
        private MainHttpClient _MainClient;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainClient"></param>
        public SpeedTestDetailService(MainHttpClient mainClient)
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
        /// <summary>
        /// 获取测速地址
        /// </summary>
        /// <returns></returns>
        public DataTable GetSpeedTestUrl()
        {
            DataTable dt = new DataTable();
            try
            {
                string strSpeedTestUrl = _MainClient.HttpPost("SpeedTest/GetSpeedTestUrl",null);
                BaseResultList<vSpeedUrl> lsSpeedTempList = strSpeedTestUrl.FromJSON<BaseResultList<vSpeedUrl>>();
                if (!lsSpeedTempList.IsSuccess)
                {
                    CommonMethod.WriteLogErr(strSpeedTestUrl);
                }
                else
                {
                    dt.Columns.Add("id", typeof(string));
                    dt.Columns.Add("name", typeof(string));
                    dt.Columns.Add("url", typeof(string));
                    dt.Columns.Add("create_date", typeof(string));
                    if (lsSpeedTempList.Data != null)
                    {
                        foreach (vSpeedUrl item in lsSpeedTempList.Data)
                        {
                            DataRow dr = dt.NewRow();
                            dr["id"] = item.id;
                            dr["name"] = item.name;
                            dr["url"] = item.url;
                            dr["create_date"] = DateConvert.DateTimeNow;
                            dt.Rows.Add(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {                
                CommonMethod.WriteLogErr(ex.Message);
            }
            return dt;
            
        }
        /// <summary>
        /// 更新测速结果
        /// </summary>
        /// <param name="id"></param>
        /// <param name="uploadSpeed"></param>
        /// <param name="downloadSpeed"></param>
        /// <param name="enabled"></param>
        /// <param name="remark"></param>
        /// <param name="testDate"></param>
        /// <returns></returns>
        public string UpdateSpeedTestDetail(string id, decimal? uploadSpeed, decimal? downloadSpeed, int enabled, string remark, DateTime testDate)
        {
            string result = string.Empty;
            try
            {
                IDictionary<string, string> myDic = new Dictionary<string, string>();
                myDic.Add("id", id);
                if (uploadSpeed.HasValue)
                {
                    myDic.Add("upload_speed", uploadSpeed.Value.ToString("0.##"));
                }
                if (downloadSpeed.HasValue)
                {
                    myDic.Add("download_speed", downloadSpeed.Value.ToString("0.##"));
                }
                myDic.Add("enabled", enabled.ToString());
                myDic.Add("remark", remark);
                myDic.Add("test_date", DateConvert.ToDataTimeString(testDate));
                BaseResult rlt = _MainClient.HttpPost("SpeedTest/UpdateSpeedTestDetail", myDic).FromJSON<BaseResult>();
                if (!string.IsNullOrEmpty(rlt.Message))
                {
                    CommonMethod.WriteLogErr(rlt.Message);
                }
                result = ((rlt.DataCount ?? 0) > 0) ? ("1") : ("");
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                result = "";
            }
            return result;
        }
    }
}
