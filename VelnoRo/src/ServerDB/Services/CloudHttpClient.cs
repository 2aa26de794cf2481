using System;
using System.Net;
using System.Net.Http;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Data;
using System.Net.Http.Headers;



namespace VelnoRo.ServerDB.Services
{
    public class CloudHttpClient
    {
        public void SyncServiceUrl(string schoolID)
        {
            VelnoRo.LocalDB.IParamSetService paramSetService = new VelnoRo.LocalDB.ParamSetService();
            string url = paramSetService.GetParamValueByName(null, null, VelnoRo.LocalDB.BasicParam.AliyunUrl_Field_Name);
            if (!string.IsNullOrEmpty(url))
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                try
                {
                    parameters.Add("school_id", schoolID);

                    url = url.TrimEnd(new char[] { '/' }) + "/api/SchoolInfo/GetSiteIpAddress";
                    string result = HttpPost(url, parameters);
                    if (!string.IsNullOrEmpty(result))
                    {
                        DataSet resultds = CommonMethod.Json2Ds(result);
                        if (resultds.Tables != null && resultds.Tables.Count > 1)
                        {
                            if (resultds.Tables[1].Columns.IndexOf("ip_address") > -1)
                            {
                                string ip = resultds.Tables[1].Rows[0]["ip_address"].ToString();
                                if (!string.IsNullOrEmpty(ip) && ip != "null")
                                {
                                    string[] iparray = ip.Split(':');
                                    if (iparray.Length == 2)
                                    {
                                        IniFile.WriteIniData("CONNECTION", "serviceAddress", ip);
                                        IniFile.WriteIniData("CONNECTION", "servicePost","");
                                    }
                                    else if (iparray.Length == 3)
                                    {
                                        IniFile.WriteIniData("CONNECTION", "serviceAddress", iparray[0] + ":" + iparray[1]);
                                        IniFile.WriteIniData("CONNECTION", "servicePost", iparray[2]);
                                    }

                                }
                            }
                            if (resultds.Tables[1].Columns.IndexOf("site_type") > -1)
                            {
                                string siteType = resultds.Tables[1].Rows[0]["site_type"].ToString();
                                siteType = siteType == "null" ? "" : siteType;
                                if (!string.IsNullOrEmpty(siteType))
                                {
                                    if (siteType == "2")
                                    {
                                        string companyCode = resultds.Tables[1].Columns.IndexOf("company_code") > -1 ? resultds.Tables[1].Rows[0]["company_code"].ToString() : "";
                                        companyCode = companyCode == "null" ? "" : companyCode;
                                        if (!string.IsNullOrEmpty(companyCode))
                                        {
                                            string dataEncryptCompany = CommonMethod.Encrypt(companyCode);
                                            IniFile.WriteIniData("CUSTOMPARAMETER", "company", dataEncryptCompany);
                                        }
                                    }
                                    else if (siteType == "1")
                                    {
                                        IniFile.WriteIniData("CUSTOMPARAMETER", "company", "");
                                    }
                                }
                            }

                        }
                    }

                }
                catch (Exception ex)
                {
                    CommonMethod.WriteLogErr(ex.Message);
                }
            }
        }
        /// <summary>
        ///  调用
        /// 1.调用地址
        /// 2.传值
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string HttpPost(string url, IDictionary<string, string> parameters)
        {
            var result = string.Empty; var responseContent = string.Empty;
            HttpClientHandler GZipHandler = new HttpClientHandler();
            //格式化URL  gzip压缩

            GZipHandler.AutomaticDecompression = DecompressionMethods.GZip;
            //用的时候才实例化
            using (HttpClient httpClient = new HttpClient(GZipHandler))
            {
                //给HttpClient设置默认的Timeout时间

                httpClient.Timeout = new TimeSpan(0, 0, 10);//超时时间10s

                httpClient.DefaultRequestHeaders.Add("user-agent",
                     "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/36.0.1985.143 Safari/537.36");
                try
                {
                    var response = httpClient.PostAsync(new Uri(url), parameters == null ? null : new FormUrlEncodedContent(parameters)).Result;
                    response.EnsureSuccessStatusCode();
                    responseContent = response.Content.ReadAsStringAsync().Result;

                    result = responseContent;

                }
                catch (Exception)
                {
                    throw;
                }
            }
            return result;
        }
    }
}
