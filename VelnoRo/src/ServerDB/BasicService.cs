using VelnoRo.Model;
using System;
using System.Collections.Generic;


namespace VelnoRo.ServerDB
{
    public class BasicService : IBasicService
    {
        private MainHttpClient _MainClient;
        public BasicService(MainHttpClient mainClient)
        {
            if (mainClient == null)
            {
                _MainClient = new MainHttpClient();
                return;
            }
            _MainClient = mainClient;
        }
        /// <summary>
        /// 获取IP地址在服务端实现，此方法实现查询并不准确，在获取教室信息时返回IP即可。
        /// </summary>
        /// <returns></returns>
        public string GetClientIPAddress()
        {
            string result = string.Empty;
            try
            {
                string reponseText = _MainClient.HttpGet("SystemBasic/GetRequestIP");
                var output = reponseText.FromJSON<BaseResult>();
                if (output != null && output.IsSuccess)
                {
                    result = output.Message;
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return result;
        }

        public string SaveCusCourseList(string terminalInfoID, string json)
        {
            string result = string.Empty;
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("TerminalInfoID", terminalInfoID);
                parameters.Add("CourseInfoList", json);
                var output = _MainClient.HttpPost("SystemBasic/SaveCusCourseList", parameters).FromJSON<BaseResult>();
                if (!string.IsNullOrEmpty(output.Message))
                {
                    CommonMethod.WriteLogErr(output.Message);
                }
                return output.IsSuccess ? "1" : "";
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return result;

        }

        /// <summary>
        /// 获取服务端的时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetServerDateTime()
        {
            DateTime result = DateTime.MinValue;
            try
            {
                string reponseText = _MainClient.HttpGetNoToken("TerminalInfo/GetSystemDateTime");//使用免token方式，免得反复缓存
                if (!string.IsNullOrEmpty(reponseText))
                {
                    var output = reponseText.FromJSON<BaseResult>();
                    if (output != null && output.IsSuccess)
                    {
                        DateTime.TryParse(output.Message, out result);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return result;
        }

        public void BatchSubmitErr(List<ErrLog> logs)
        {
            try
            {
                var json = CommonMethod.Obj2Json(logs);
                _MainClient.PostResponseJson("SystemBasic/SaveSYSAFENErrorLogs", json);
            }
            catch { }
        }
    }
}
