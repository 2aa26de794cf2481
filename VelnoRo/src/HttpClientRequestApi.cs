/*
 * Builds RequestInfo values (a header name, a token and a full URL) and sends them as blocking
 * HTTP calls that wait on .Result. GetSYSAFENRequest pairs the configured API base with a cached token
 * fetched by HttpGetNoToken using the machine's MAC address. GetPacketRequest pairs a cached base
 * address with an empty token, and GetAliyunRequest passes its URL through unchanged. Every sender
 * builds its own HttpClient with GZip decompression and a browser-like user-agent, sends the token
 * as the Authorization header, and returns the response text. Most senders call info.Clear() and
 * rethrow when a failure message mentions 401, while HttpPostByFormData returns errors as text.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace VelnoRo
{
    /// <summary>
    /// HttpClient 请求Api
    /// </summary>
    public class HttpClientRequestApi
    {
        #region 获取BBT-请求信息
        /// <summary>
        /// 获取BBT-请求信息
        /// </summary>
        /// <returns></returns>
        public static RequestInfo GetSYSAFENRequest(string controName)
        {
            // The base and controName are joined with no separator, so one of them must supply the
            // slash, e.g. base "X/" and "User/List" give "X/User/List".
            string url = AppConfigHelper.APIUrl + controName;
            // The same string is both the RequestInfo name and the cache key, so every SYSAFEN request
            // shares one token entry.
            string name = "Security_SYSAFENToken";
            string cacheKey = "Security_SYSAFENToken";

            // This factory is handed to the cache helper. It sends a token request with no
            // Authorization header, keyed by the MAC address, and can yield an empty string when
            // the service refuses.
            Func<string> handler = () =>
            {
                string mac = CommonMethod.GetMacAddressBySendARP();
                return HttpGetNoToken(AppConfigHelper.APIUrl + "SystemBasic/GetToken?Mac=" + mac);
            };
            var cacheValue = MemoryCacheHelper.GetCacheItem(cacheKey, handler, new TimeSpan(0, 30, 0));

            return new RequestInfo(name, cacheValue, url);
        }
        #endregion

        #region 获取Packet-请求信息
        /// <summary>
        /// 获取Packet-请求信息
        /// </summary>
        /// <returns></returns>
        public static RequestInfo GetPacketRequest(string controName)
        {
            string name = "Security_PacketUrl";
            string cacheKey = "Security_PacketUrl";
            Func<string> handler = () =>
            {
                string url = VelnoRo.LocalDB.SystemParam.PacketApiUrl;
                // A stored packet address gets "/RestApi/" appended, e.g. "X" becomes
                // "X/RestApi/". An empty one falls back to the main API base. A null PacketApiUrl
                // would throw a NullReferenceException on .Length.
                if (url.Length > 0)
                {
                    url = string.Format("{0}/RestApi/", url);
                }
                else
                {
                    url = AppConfigHelper.APIUrl;
                }
                return url;
            };
            var apiUrl = VelnoRo.MemoryCacheHelper.GetCacheItem(cacheKey, handler, new TimeSpan(0, 30, 0));

            // Packet requests carry an empty token, so HttpGet and HttpPost send no Authorization
            // header for them. controName is appended straight after the cached base.
            return new RequestInfo(name, "", apiUrl + controName);
        }
        #endregion

        #region 获取Aliyun-请求信息
        /// <summary>
        /// 获取Aliyun-请求信息
        /// </summary>
        /// <returns></returns>
        public static RequestInfo GetAliyunRequest(string url)
        {
            string name = "Security_AliyunToken";
            // The caller supplies the complete address, and the token is always empty.
            return new RequestInfo(name,"", url);
        }
        #endregion

        #region HttpGetNoToken
        /// <summary>
        /// Unlike the other senders, this method has no try block, so connection failures and
        /// timeouts propagate straight to the caller of the token factory.
        /// </summary>
        static string HttpGetNoToken(string url)
        {
            string token = string.Empty;
            string body = string.Empty;
            var httpClientHandler = new HttpClientHandler();
            httpClientHandler.AutomaticDecompression =
                System.Net.DecompressionMethods.GZip;

            using (var httpClient = new HttpClient(httpClientHandler))
            {
                httpClient.Timeout = new System.TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Add("user-agent",
                    "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                body = httpClient.GetAsync(new Uri(url)).Result.Content.ReadAsStringAsync().Result;
            }
            // Returns an empty string when the body is empty, holds no rows, or IsSuccess is
            // false. Otherwise the data field gets a "Basic " prefix, e.g. data "abc" yields
            // "Basic abc", ready for use as an Authorization value. Convert.ToBoolean throws if
            // IsSuccess is not "True" or "False".
            if (body.Length > 0)
            {
                System.Data.DataSet dataSet = CommonMethod.JsonToDataSet(body);
                if (dataSet.Tables != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0 &&
                    Convert.ToBoolean(dataSet.Tables[0].Rows[0]["IsSuccess"].ToString()))
                {
                    token = "Basic " + dataSet.Tables[0].Rows[0]["data"].ToString();
                }
            }
            return token;
        }
        #endregion

        #region Get 请求
        /// <summary>
        /// Get 请求
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static string HttpGet(RequestInfo info)
        {
            string body = string.Empty;
            // A null info yields an empty string instead of an exception.
            if (info == null)
            {
                return body;
            }
            var httpClientHandler = new HttpClientHandler();
            httpClientHandler.AutomaticDecompression =
                System.Net.DecompressionMethods.GZip;

            using (var httpClient = new HttpClient(httpClientHandler))
            {
                httpClient.Timeout = new System.TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Add("user-agent",
                    "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                // Empty tokens are skipped, so requests built by GetPacketRequest or
                // GetAliyunRequest go out without Authorization.
                if (!string.IsNullOrEmpty(info.Token))
                {
                    httpClient.DefaultRequestHeaders.Add("Authorization", info.Token);
                }
                try
                {
                    // Any response yields its body text here, whatever its status code. The catch
                    // sees only exceptions raised while sending or reading.
                    body = httpClient.GetAsync(new Uri(info.Url)).Result.Content.ReadAsStringAsync().Result;
                }
                catch (Exception ex)
                {
                    if (ex.Message.IndexOf("401") > -1)
                    {
                        info.Clear();
                    }
                    throw;
                }

            }

            return body;
        }
        #endregion

        #region Post 请求
        /// <summary>
        /// Post 请求
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static string HttpPost(RequestInfo info, IDictionary<string, string> parameters)
        {
            string body = string.Empty;
            if (info == null)
            {
                return body;
            }
            var httpClientHandler = new HttpClientHandler();
            httpClientHandler.AutomaticDecompression =
                System.Net.DecompressionMethods.GZip;
            // This client sets no Timeout, so it keeps the HttpClient default of 100 seconds
            // rather than the 10 seconds used elsewhere.
            using (var httpClient = new HttpClient(httpClientHandler))
            {
                httpClient.DefaultRequestHeaders.Add("user-agent",
                    "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                if (!string.IsNullOrEmpty(info.Token))
                {
                    httpClient.DefaultRequestHeaders.Add("Authorization", info.Token);
                }
                try
                {
                    // A null dictionary posts no body. Otherwise the pairs are form-url-encoded,
                    // e.g. a=1 and b="x y" become a=1&b=x+y.
                    var response = httpClient.PostAsync(new Uri(info.Url),
                        parameters == null ? null : new FormUrlEncodedContent(parameters)).Result;

                    // EnsureSuccessStatusCode throws HttpRequestException for any non-2xx status
                    // and puts the numeric code in its message, which the 401 test below searches.
                    response.EnsureSuccessStatusCode();
                    body = response.Content.ReadAsStringAsync().Result;
                }
                catch (Exception ex)
                {
                    // info.Clear() runs before the rethrow. A bare throw keeps the original stack
                    // trace for the caller.
                    if (ex.Message.IndexOf("401") > -1)
                    {
                        info.Clear();
                    }
                    throw;

                }
            }

            return body;
        }

        /// <summary>
        /// Behaves like the overload above, but posts no body and uses a 10-second timeout.
        /// </summary>
        public static string HttpPost(RequestInfo info)
        {
            string body = string.Empty;
            if (info == null)
            {
                return body;
            }
            var httpClientHandler = new HttpClientHandler();
            httpClientHandler.AutomaticDecompression =
                System.Net.DecompressionMethods.GZip;

            using (var httpClient = new HttpClient(httpClientHandler))
            {
                httpClient.Timeout = new System.TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Add("user-agent",
                    "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                if (!string.IsNullOrEmpty(info.Token))
                {
                    httpClient.DefaultRequestHeaders.Add("Authorization", info.Token);

                }
                try
                {
                    var response = httpClient.PostAsync(new Uri(info.Url), null).Result;
                    response.EnsureSuccessStatusCode();
                    body = response.Content.ReadAsStringAsync().Result;
                }
                catch (Exception ex)
                {
                    if (ex.Message.IndexOf("401") > -1)
                    {
                        info.Clear();
                    }
                    throw;
                }

            }
            return body;
        }

        /// <summary>
        /// Post响应的json
        /// </summary>
        /// <param name="info"></param>
        /// <param name="requestJson">post请求体</param>
        /// <returns></returns>
        public static string PostResponseJson(RequestInfo info, string requestJson)
        {
            string body = string.Empty;
            if (info == null)
            {
                return body;
            }
            var httpClientHandler = new HttpClientHandler();
            httpClientHandler.AutomaticDecompression =
                System.Net.DecompressionMethods.GZip;

            // Like the form-post overload, this client keeps the default 100-second timeout.
            using (var httpClient = new HttpClient(httpClientHandler))
            {
                httpClient.DefaultRequestHeaders.Add("user-agent",
                    "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                if (!string.IsNullOrEmpty(info.Token))
                {
                    httpClient.DefaultRequestHeaders.Add("Authorization", info.Token);
                }
                // StringContent encodes requestJson as UTF-8 and throws on null; this happens
                // outside the try, so that case never reaches the 401 check. Setting ContentType
                // replaces the default text/plain header, which also drops its charset parameter.
                HttpContent content = new StringContent(requestJson);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                try
                {
                    var response = httpClient.PostAsync(info.Url, content).Result;
                    response.EnsureSuccessStatusCode();
                    body = response.Content.ReadAsStringAsync().Result;
                }
                catch (Exception ex)
                {
                    if (ex.Message.IndexOf("401") > -1)
                    {
                        info.Clear();
                    }
                    throw;

                }
            }
            return body;
        }

        /// <summary>
        /// Post 请求
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static string HttpPostByHeartbeatPacket(RequestInfo info, IDictionary<string, string> parameters)
        {
            string body = string.Empty;
            if (info == null)
            {
                return body;
            }
            var httpClientHandler = new HttpClientHandler();
            httpClientHandler.AutomaticDecompression =
                System.Net.DecompressionMethods.GZip;

            using (var httpClient = new HttpClient(httpClientHandler))
            {
                httpClient.Timeout = new System.TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Add("user-agent",
                    "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                // Authorization is added even when the token is empty, unlike the senders that
                // test for it first.
                httpClient.DefaultRequestHeaders.Add("Authorization", info.Token);
                try
                {
                    // A null parameters dictionary makes FormUrlEncodedContent throw
                    // ArgumentNullException. That happens inside the try, so it passes the 401
                    // check and is rethrown.
                    var response = httpClient.PostAsync(new Uri(info.Url),
                        new FormUrlEncodedContent(parameters)).Result;
                    response.EnsureSuccessStatusCode();
                    body = response.Content.ReadAsStringAsync().Result;
                }
                catch (Exception ex)
                {
                    if (ex.Message.IndexOf("401") > -1)
                    {
                        info.Clear();
                    }
                    throw;
                }
            }

            return body;
        }

        /// <summary>
        /// 提交form表单数据
        /// </summary>
        /// <param name="info"></param>
        /// <param name="collection">表单Key/Value</param>
        /// <param name="hashset">文件路径集合</param>
        /// <returns></returns>
        public static string HttpPostByFormData(RequestInfo info, NameValueCollection collection, HashSet<string> hashset)
        {
            // Bad input returns the same fixed message instead of throwing: a null info, both
            // inputs null, or both empty once nulls are replaced. For example, a null collection
            // with one file path still proceeds.
            if (info == null)
            {
                return "参数不能全部为空。";
            }
            if (collection == null && hashset == null)
            {
                return "参数不能全部为空。";
            }

            if (collection == null)
            {
                collection = new NameValueCollection();
            }
            if (hashset == null)
            {
                hashset = new HashSet<string>();
            }
            if (collection.Count == 0 && hashset.Count == 0)
            {
                return "参数不能全部为空。";
            }

            //定义返回结果  
            string result = string.Empty;

            var httpClientHandler = new HttpClientHandler();
            httpClientHandler.AutomaticDecompression =
                System.Net.DecompressionMethods.GZip;

            using (var httpClient = new HttpClient(httpClientHandler))
            {
                httpClient.Timeout = new System.TimeSpan(0, 0, 10);
                httpClient.DefaultRequestHeaders.Add("user-agent",
                    "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                // The token is sent unconditionally here, even when empty.
                httpClient.DefaultRequestHeaders.Add("Authorization", info.Token);

                // The Accept header only asks for text/json; the body still comes back as raw
                // text.
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("text/json"));
                using (var formDataContent = new MultipartFormDataContent())
                {
                    // Every part goes into the one multipart body. Fields are added before files,
                    // and that is the order they appear in the request.
                    Action<List<ByteArrayContent>> addContents = (dataContents) =>
                    {
                        //添加表单  
                        foreach (var dataContent in dataContents)
                        {
                            formDataContent.Add(dataContent);
                        }

                    };


                    if (collection.Count > 0)
                    {
                        // The parts are built outside the try, so a missing file or a null field
                        // value throws out of this method instead of becoming result text.
                        List<ByteArrayContent> contents = GetFormDataByteArrayContent(collection);
                        addContents(contents);
                    }
                    if (hashset.Count > 0)
                    {
                        List<ByteArrayContent> contents = GetFileByteArrayContent(hashset);
                        addContents(contents);
                    }


                    try
                    {
                        // The status code is not checked, so an error response comes back as its
                        // body text.
                        result = httpClient.PostAsync(new Uri(info.Url), formDataContent).Result.Content.ReadAsStringAsync().Result;
                    }
                    catch (Exception ex)
                    {
                        // Exceptions become the returned text through ex.ToString(), and no 401
                        // check happens here, so callers must inspect the string.
                        result = ex.ToString();
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// 文件
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        private static List<ByteArrayContent> GetFileByteArrayContent(HashSet<string> files)
        {
            List<ByteArrayContent> list = new List<ByteArrayContent>();
            foreach (string file in files)
            {
                // Each file is read wholly into memory. The HashSet compares paths
                // case-sensitively, so two paths differing only in case are both sent.
                var fileByteArrayContent = new ByteArrayContent(System.IO.File.ReadAllBytes(file));
                // Each file part gets an attachment disposition with only a file name, taken from
                // the path (e.g. "dir\img.png" gives "img.png"), and no field name.
                fileByteArrayContent.Headers.ContentDisposition =
                    new ContentDispositionHeaderValue("attachment")
                    {
                        FileName = System.IO.Path.GetFileName(file)
                    };
                list.Add(fileByteArrayContent);
            }

            return list;
        }

        private static List<ByteArrayContent> GetFormDataByteArrayContent(NameValueCollection collection)
        {
            List<ByteArrayContent> list = new List<ByteArrayContent>();
            foreach (string key in collection.AllKeys)
            {
                // collection[key] joins several values for one key with commas, e.g. "1" and "2"
                // become "1,2". A null value makes Encoding.UTF8.GetBytes throw.
                var stringContent = new ByteArrayContent(Encoding.UTF8.GetBytes(collection[key]));
                // Each field part gets an attachment disposition whose Name is the key, with no
                // file name.
                stringContent.Headers.ContentDisposition =
                       new ContentDispositionHeaderValue("attachment")
                       {
                           Name = key
                       };
                list.Add(stringContent);
            }
            return list;
        }
        #endregion

    }
}
