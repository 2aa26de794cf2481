/*
 * The client's settings from its INI file (IniFile): the server address and port, the company
 * code, the data folder and the optional overrides. Each value is read afresh, so a value that the
 * cloud lookup or the install screens write takes effect at once.
 */
using System;
using System.IO;

namespace VelnoRo
{
    public class AppConfigHelper
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        public static string ServiceUrl
        {
            get { return IniFile.ReadIniData("CONNECTION", "serviceAddress", ""); }
        }

        /// <summary>
        /// 服务端口
        /// </summary>
        public static string ServicePost
        {
            get { return IniFile.ReadIniData("CONNECTION", "servicePost", ""); }
        }

        /// <summary>
        /// 接口地址，以 / 结尾
        /// </summary>
        public static string APIUrl
        {
            get
            {
                int port;
                string url = ServiceUrl.TrimEnd('/');
                return int.TryParse(ServicePost, out port) ? string.Format("{0}:{1}/api/", url, port) : url + "/api/";
            }
        }

        /// <summary>
        /// 机构编码，INI 中保存的是 CommonMethod.Encrypt 的密文
        /// </summary>
        public static string Company
        {
            get
            {
                string value = IniFile.ReadIniData("CUSTOMPARAMETER", "company", "");
                return value.Length == 0 ? value : CommonMethod.Decrypt(value);
            }
        }

        /// <summary>
        /// 是否写执行日志（1 写）
        /// </summary>
        public static string ExecLog
        {
            get { return IniFile.ReadIniData("CUSTOMPARAMETER", "ExecLog", ""); }
        }

        public static string RequestInterval
        {
            get { return IniFile.ReadIniData("CUSTOMPARAMETER", "requestInterval", ""); }
        }

        public static string ShowWindow
        {
            get { return IniFile.ReadIniData("CUSTOMPARAMETER", "showWindow", ""); }
        }

        public static string ShutdownTime
        {
            get { return IniFile.ReadIniData("CUSTOMPARAMETER", "shutdownTime", ""); }
        }

        /// <summary>
        /// 数据存储目录，以 \ 结尾；未设置时为程序目录下的 data
        /// </summary>
        public static string Location
        {
            get
            {
                string value = IniFile.ReadIniData("APPLICATION", "location", "");
                if (value.Length == 0)
                    value = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
                return value.TrimEnd('\\', '/') + "\\";
            }
        }
    }
}
