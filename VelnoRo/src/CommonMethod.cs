/*
 * Shared helpers of the three parts: the error and execution logs, JSON conversion (to objects and,
 * for the envelopes that the callers read by column, to a DataSet), the symmetric Encrypt/Decrypt
 * pair in which the server sends the admin password and the company code, this computer's network
 * identity (MAC, IP, mask, host name) and hardware description, and a few formatting helpers.
 * Hardware is read through WMI; where WMI is not there (Mono) the reader gives what .NET itself
 * knows, or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VelnoRo
{
    public class CommonMethod
    {
        public const int WM_SETTEXT = 0x000C;
        public const int BM_CLICK = 0x00F5;

        private static readonly object logLocker = new object();
        private static readonly byte[] cryptKey = Encoding.ASCII.GetBytes("VelnoRo!");

        #region 日志
        /// <summary>
        /// 写错误日志：程序目录 Log\yyyyMMdd_err.log
        /// </summary>
        public static void WriteLogErr(string message)
        {
            WriteLog("err", message);
        }

        /// <summary>
        /// 写执行日志，仅当配置 ExecLog=1 时
        /// </summary>
        public static void WriteExecLog(string message)
        {
            if (AppConfigHelper.ExecLog == "1")
                WriteLog("exec", message);
        }

        private static void WriteLog(string kind, string message)
        {
            try
            {
                lock (logLocker)
                {
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + "_" + kind + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch { }
        }
        #endregion

        #region JSON
        public static string Obj2Json<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static object Json2Obj(string json, Type type)
        {
            return JsonConvert.DeserializeObject(json, type);
        }

        /// <summary>
        /// JSON 转 DataSet：Tables[0] 为对象的标量属性（一行），其后每个数组或对象属性各成一表
        /// </summary>
        public static DataSet Json2Ds(string json)
        {
            DataSet ds = new DataSet();
            JToken root = JToken.Parse(json);
            JObject obj = root as JObject ?? new JObject(new JProperty("data", root));
            DataTable head = new DataTable(obj.Properties().Any() ? "result" : "Table");
            ds.Tables.Add(head);
            DataRow headRow = head.NewRow();
            head.Rows.Add(headRow);
            foreach (JProperty prop in obj.Properties())
            {
                if (prop.Value is JArray || prop.Value is JObject)
                {
                    IEnumerable<JToken> items = prop.Value is JArray ? (IEnumerable<JToken>)prop.Value : new[] { prop.Value };
                    DataTable table = new DataTable(prop.Name);
                    ds.Tables.Add(table);
                    foreach (JToken item in items)
                    {
                        DataRow row = table.NewRow();
                        if (item is JObject)
                            foreach (JProperty field in ((JObject)item).Properties())
                                SetField(table, row, field.Name, field.Value);
                        else
                            SetField(table, row, prop.Name, item);
                        table.Rows.Add(row);
                    }
                }
                else
                {
                    SetField(head, headRow, prop.Name, prop.Value);
                }
            }
            return ds;
        }

        private static void SetField(DataTable table, DataRow row, string name, JToken value)
        {
            if (!table.Columns.Contains(name))
                table.Columns.Add(name, typeof(string));
            row[name] = value == null || value.Type == JTokenType.Null ? (object)DBNull.Value
                : value is JValue ? Convert.ToString(((JValue)value).Value, System.Globalization.CultureInfo.InvariantCulture) : value.ToString(Formatting.None);
        }

        public static DataSet JsonToDataSet(string json)
        {
            return Json2Ds(json);
        }
        #endregion

        #region 加解密
        /// <summary>
        /// DES 加密，结果为 Base64
        /// </summary>
        public static string Encrypt(string text)
        {
            using (DES des = DES.Create())
            using (ICryptoTransform transform = des.CreateEncryptor(cryptKey, cryptKey))
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(transform.TransformFinalBlock(input, 0, input.Length));
            }
        }

        /// <summary>
        /// DES 解密 Encrypt 的结果
        /// </summary>
        public static string Decrypt(string text)
        {
            using (DES des = DES.Create())
            using (ICryptoTransform transform = des.CreateDecryptor(cryptKey, cryptKey))
            {
                byte[] input = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(input, 0, input.Length));
            }
        }
        #endregion

        #region 网络
        private static NetworkInterface GetNetworkInterface()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length == 6)
                .OrderByDescending(n => n.OperationalStatus == OperationalStatus.Up)
                .ThenByDescending(n => n.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                .FirstOrDefault();
        }

        private static UnicastIPAddressInformation GetIPv4Address()
        {
            NetworkInterface nic = GetNetworkInterface();
            return nic == null ? null : nic.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
        }

        /// <summary>
        /// 本机 MAC 地址，如 00-1A-2B-3C-4D-5E
        /// </summary>
        public static string GetMacAddressBySendARP()
        {
            NetworkInterface nic = GetNetworkInterface();
            if (nic == null) return string.Empty;
            return string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        public static string GetAddressIP()
        {
            UnicastIPAddressInformation address = GetIPv4Address();
            return address == null ? "127.0.0.1" : address.Address.ToString();
        }

        public static string GetSubnetMaskByDos()
        {
            UnicastIPAddressInformation address = GetIPv4Address();
            return address == null || address.IPv4Mask == null ? string.Empty : address.IPv4Mask.ToString();
        }

        public static string Get_HostName()
        {
            return Environment.MachineName;
        }
        #endregion

        #region 硬件
        private static string Wmi(string className, string property, string where = null)
        {
            try
            {
                string query = "select " + property + " from " + className + (where == null ? "" : " where " + where);
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
                {
                    return string.Join(",", searcher.Get().Cast<ManagementObject>().Select(o => Convert.ToString(o[property]).Trim()));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string GetPhysicalMemory()
        {
            string value = Wmi("Win32_ComputerSystem", "TotalPhysicalMemory");
            long bytes;
            if (long.TryParse(value, out bytes)) return (bytes / 1024 / 1024).ToString() + "MB";
            return string.Empty;
        }

        public static string GetMemoryManufacturer()
        {
            return Wmi("Win32_PhysicalMemory", "Manufacturer") ?? string.Empty;
        }

        public static string GetDiskInfo()
        {
            return Wmi("Win32_DiskDrive", "Model")
                ?? string.Join(",", DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady).Select(d => d.Name + ":" + (d.TotalSize / 1024 / 1024 / 1024) + "GB"));
        }

        public static string GetCPUName()
        {
            return Wmi("Win32_Processor", "Name") ?? string.Empty;
        }

        public static string GetCPUThread()
        {
            return Wmi("Win32_Processor", "NumberOfLogicalProcessors") ?? Environment.ProcessorCount.ToString();
        }

        public static string GetBoardInfo()
        {
            return Wmi("Win32_BaseBoard", "Product") ?? string.Empty;
        }

        public static string GetBIOSVer()
        {
            return Wmi("Win32_BIOS", "SMBIOSBIOSVersion") ?? string.Empty;
        }

        public static string GetVideoName()
        {
            return Wmi("Win32_VideoController", "Name") ?? string.Empty;
        }

        public static string GetMonitorPNPId()
        {
            return Wmi("Win32_DesktopMonitor", "PNPDeviceID") ?? string.Empty;
        }

        public static string GetMonitorName(string pnpId)
        {
            return Wmi("Win32_DesktopMonitor", "Name", "PNPDeviceID='" + pnpId.Replace("\\", "\\\\").Replace("'", "") + "'") ?? string.Empty;
        }

        /// <summary>
        /// 显示器尺寸（英寸）：WMI 给出的该显示器可视区宽高（厘米）的对角线；读不到时为空
        /// </summary>
        public static string GetMonitorSize(string pnpId)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"root\WMI", "select InstanceName, MaxHorizontalImageSize, MaxVerticalImageSize from WmiMonitorBasicDisplayParams"))
                {
                    foreach (ManagementObject o in searcher.Get())
                    {
                        // InstanceName is the monitor's PNPDeviceID with an instance suffix.
                        if (!Convert.ToString(o["InstanceName"]).StartsWith(pnpId, StringComparison.OrdinalIgnoreCase))
                            continue;
                        double width = Convert.ToDouble(o["MaxHorizontalImageSize"]), height = Convert.ToDouble(o["MaxVerticalImageSize"]);
                        return Math.Round(Math.Sqrt(width * width + height * height) / 2.54, 1).ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }
        #endregion

        #region 其它
        /// <summary>
        /// 当前程序版本
        /// </summary>
        public static string GetVersion()
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            return assembly == null ? SysDefault.DefaultVersion : assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// 文件标识：内容的 MD5
        /// </summary>
        public static string FileId(string fileName)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(fileName))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
            }
        }

        /// <summary>
        /// 数字转中文，如 12 为 十二
        /// </summary>
        public static string ConvertToChineseInt(int number)
        {
            const string digits = "零一二三四五六七八九";
            if (number < 10) return digits[number].ToString();
            if (number < 100)
                return (number / 10 == 1 ? "" : digits[number / 10].ToString()) + "十" + (number % 10 == 0 ? "" : digits[number % 10].ToString());
            return number.ToString();
        }

        /// <summary>
        /// 单双周等轮换课表的周期序号（从 1 开始）：学期开始以来的周数按周期取余
        /// </summary>
        public static int getPeriodIndex(string schoolId, DateTime startDate, DateTime date, int period)
        {
            if (period <= 1) return 1;
            DateTime weekStart = startDate.Date.AddDays(-(((int)startDate.DayOfWeek + 6) % 7));
            int weeks = (int)Math.Floor((date.Date - weekStart).TotalDays / 7);
            return ((weeks % period) + period) % period + 1;
        }
        #endregion
    }
}
