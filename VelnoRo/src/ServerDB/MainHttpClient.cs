using VelnoRo.Model;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace VelnoRo.ServerDB
{
    public class MainHttpClient
    {
        private string _ApiUrl = string.Empty;

        private string GetApiUrl(string controlName)
        {
            if (string.IsNullOrEmpty(_ApiUrl))
            {
                string ApiUrl = string.Empty;
                int intPort = 0;
                var port = AppConfigHelper.ServicePost;
                if ((port.Length) == 0 || (!int.TryParse(port, out intPort)))
                    ApiUrl = string.Format("{0}/api/", AppConfigHelper.ServiceUrl.TrimEnd('/'));
                else
                    ApiUrl = string.Format("{0}:{1}/api/", AppConfigHelper.ServiceUrl.TrimEnd('/'), intPort);
                _ApiUrl = ApiUrl;
            }
            return _ApiUrl + controlName;
        }

        /// <summary>
        /// 检查网络连接
        /// </summary>
        /// <returns></returns>
        public bool IsConn()
        {
            bool result = false;
            try
            {
                #region 获取网络状态
                string sysafenNetWorkStatusKey = "SYSAFENNetWorkStatus";
                string cachedNetWorkstatus = MemoryCacheHelper.GetCacheItem(sysafenNetWorkStatusKey, () => "");
                if (string.IsNullOrEmpty(cachedNetWorkstatus))
                {
                    for (int i = 0; i < 3; i++)
                    {
                        string responseText = HttpGetNoToken("SystemBasic/GetConnection");
                        BaseResult output = responseText.FromJSON<BaseResult>();
                        if (output != null && (output.Data.ToString() == "1"))
                        {
                            result = true;
                            break;
                        }
                        CommonMethod.WriteExecLog("检查网络：" + responseText);
                    }

                    MemoryCacheHelper.Clear("SYSAFENNetWorkStatus");
                    MemoryCacheHelper.GetCacheItem(sysafenNetWorkStatusKey, () => result ? "1" : "0", null, absoluteExpire: DateTime.Now.AddMinutes(1));
                }
                else
                    return Convert.ToInt32(cachedNetWorkstatus) == 1 ? true : false;
                #endregion
            }
            catch (Exception ex)
            {
                CommonMethod.WriteExecLog(ex.Message);
            }
            return result;
        }

        /// <summary>
        ///连接检查（不用读缓存）
        /// </summary>
        /// <returns></returns>
        public bool IsConnLatest()
        {
            bool result = false;
            try
            {
                string responseText = HttpGetNoToken("SystemBasic/GetConnection");
                if (!string.IsNullOrEmpty(responseText))
                {
                    var output = responseText.FromJSON<BaseResult>();
                    if (output != null && (output.Data.ToString() == "1"))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteExecLog(ex.Message);
            }
            return result;
        }

        /// <summary>
        ///  gets the token.
        /// </summary>
        /// <returns></returns>
        public string GetToken()
        {
            string sysafenNetWorkTokenKey = "Security_SYSAFENToken";
            string token = MemoryCacheHelper.GetCacheItem(sysafenNetWorkTokenKey, () => "");
            if (string.IsNullOrEmpty(token))
            {
                string mac = CommonMethod.GetMacAddressBySendARP();
                for (int i = 0; i < 3; i++)
                {
                    string responseText = HttpGetNoToken("SystemBasic/GetToken?Mac=" + mac);
                    if (!string.IsNullOrEmpty(responseText))
                    {
                        BaseResult output = responseText.FromJSON<BaseResult>();
                        if (output != null && output.Data != null)
                        {
                            token = "Bearer " + output.Data;
                            MemoryCacheHelper.Clear("Security_SYSAFENToken");
                            MemoryCacheHelper.GetCacheItem(sysafenNetWorkTokenKey, () => token, absoluteExpire: DateTime.Now.AddMinutes(30));
                            break;
                        }
                    }
                }
            }
            return token;
        }

        private void ClearToken()
        {
            MemoryCacheHelper.Clear("Security_SYSAFENToken");
        }

        public string HttpGetNoToken(string controlName)
        {
            var ret = "";
            //Http get请求
            var handler = new HttpClientHandler();
            handler.AutomaticDecompression = DecompressionMethods.GZip; ;
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                try
                {
                    var response = httpClient.GetAsync(new Uri(GetApiUrl(controlName))).Result;
                    ret = response.Content.ReadAsStringAsync().Result;
                }
                catch
                {
                }
            }
            return ret;
        }

        public string HttpGet(string controlName)
        {
            var ret = string.Empty;
            string token = GetToken();
            if (string.IsNullOrEmpty(token))
                return ret;
            //Http get请求
            var handler = new HttpClientHandler();
            handler.AutomaticDecompression = DecompressionMethods.GZip; ;
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.Timeout = new TimeSpan(0, 0, 30);
                httpClient.DefaultRequestHeaders.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                httpClient.DefaultRequestHeaders.Add("Authorization", token);

                try
                {
                    var response = httpClient.GetAsync(new Uri(GetApiUrl(controlName))).Result;
                    ret = response.Content.ReadAsStringAsync().Result;
                }
                catch (Exception ex)
                {
                    CommonMethod.WriteExecLog(ex.Message);
                    if (ex.Message.IndexOf("401") > -1 || ex.Message.IndexOf("403") > -1)
                        ClearToken();

                    throw;
                }
            }
            return ret;
        }

        public string HttpPost(string controlName, IDictionary<string, string> parameters)
        {
            var ret = string.Empty;
            string token = GetToken();
            if (string.IsNullOrEmpty(token))
                return ret;
            //Http post请求
            var handler = new HttpClientHandler();
            handler.AutomaticDecompression = DecompressionMethods.GZip; ;
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.DefaultRequestHeaders.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                httpClient.DefaultRequestHeaders.Add("Authorization", token);

                try
                {
                    var formContent = parameters == null ? null : new FormUrlEncodedContent(parameters);
                    var response = httpClient.PostAsync(new Uri(GetApiUrl(controlName)), formContent).Result;
                    response.EnsureSuccessStatusCode();
                    ret = response.Content.ReadAsStringAsync().Result;
                }
                catch (Exception ex)
                {
                    if (ex.Message.IndexOf("401") > -1 || ex.Message.IndexOf("403") > -1)
                        ClearToken();

                    throw;
                }
            }
            return ret;
        }

        public string PostResponseJson(string url, string requestJson)
        {
            var ret = string.Empty;
            string token = GetToken();
            if (string.IsNullOrEmpty(token))
                return ret;
            //Http post请求：也可以以Post形式传递json字符串
            var handler = new HttpClientHandler();
            handler.AutomaticDecompression = DecompressionMethods.GZip; ;
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.DefaultRequestHeaders.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                httpClient.DefaultRequestHeaders.Add("Authorization", token);

                // 这里就将json字符串作为内容传递进去了   
                HttpContent formContent = new StringContent(requestJson);
                formContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                try
                {
                    var response = httpClient.PostAsync(GetApiUrl(url), formContent).Result;
                    response.EnsureSuccessStatusCode();
                    ret = response.Content.ReadAsStringAsync().Result;
                }
                catch (Exception ex)
                {
                    if (ex.Message.IndexOf("401") > -1 || ex.Message.IndexOf("403") > -1)
                        ClearToken();

                    throw;
                }
            }
            return ret;
        }

        public string HttpPostByFormData(string url, NameValueCollection collection, HashSet<string> hashset)
        {
            var ret = string.Empty;
            string token = GetToken();
            if (string.IsNullOrEmpty(token))
                return ret;
            var handler = new HttpClientHandler();
            handler.AutomaticDecompression = DecompressionMethods.GZip; ;
            using (var httpClient = new HttpClient(handler))
            {
                httpClient.Timeout = new TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Add("user-agent", "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                httpClient.DefaultRequestHeaders.Add("Authorization", token);

                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("text/json"));
                using (MultipartFormDataContent content = new MultipartFormDataContent())
                {
                    Action<List<ByteArrayContent>> action = (dataContents) =>
                    {
                        foreach (ByteArrayContent item in dataContents)
                        {
                            content.Add(item);
                        }
                    };

                    if (collection != null && collection.Count > 0)
                    {
                        List<ByteArrayContent> dataContents = GetFormDataByteArrayContent(collection);
                        action(dataContents);
                    }

                    if (hashset != null && hashset.Count > 0)
                    {
                        List<ByteArrayContent> dataContents = GetFileByteArrayContent(hashset);
                        action(dataContents);
                    }

                    try
                    {
                        //异步改同步,避免线程池爆掉
                        ret = httpClient.PostAsync(new Uri(GetApiUrl(url)), content).Result.Content.ReadAsStringAsync().Result;
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.IndexOf("401") > -1 || ex.Message.IndexOf("403") > -1)
                            ClearToken();
                        ret = ex.ToString();
                    }
                }
            }
            return ret;
        }

        private List<ByteArrayContent> GetFileByteArrayContent(HashSet<string> files)
        {
            //文件读取异常在此抛出,由外层捕获写入log.
            List<ByteArrayContent> dataContents = new List<ByteArrayContent>();
            foreach (var item in files)
            {
                var fileContent = new ByteArrayContent(File.ReadAllBytes(item));
                fileContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                {
                    FileName = Path.GetFileName(item)
                };
                dataContents.Add(fileContent);
            }
            return dataContents;
        }

        private static List<ByteArrayContent> GetFormDataByteArrayContent(NameValueCollection collection)
        {
            List<ByteArrayContent> dataContents = new List<ByteArrayContent>();
            foreach (var name in collection.AllKeys)
            {
                var dataContent = new ByteArrayContent(Encoding.UTF8.GetBytes(collection[name]));
                dataContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                {
                    Name = name
                };
                dataContents.Add(dataContent);
            }
            return dataContents;
        }
    }
}
