using System;
using VelnoRo.Model;
using VelnoRo.ServerDB.IServices;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.Services
{
    public class TerminalHardwareService : ITerminalHardwareService
    {
        #region 构造函数
        private MainHttpClient _MainClient;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainClient"></param>
        public TerminalHardwareService(MainHttpClient mainClient)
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
        /// 保存硬件信息
        /// </summary>
        /// <param name="myTerminalHardwareInfo"></param>
        /// <returns></returns>
        public string AddTerminalHardwareInfo(TerminalHardwareInfo myTerminalHardwareInfo)
        {
            string strReturn = string.Empty;
            try
            {
                IDictionary<string, string> keyVal = new Dictionary<string, string>();
                keyVal.Add("id", myTerminalHardwareInfo.id);
                keyVal.Add("terminal_info_id", myTerminalHardwareInfo.terminal_info_id);
                keyVal.Add("memory_size", myTerminalHardwareInfo.memory_size);
                keyVal.Add("memory_manufacturer", myTerminalHardwareInfo.memory_manufacturer);
                keyVal.Add("disk_info", myTerminalHardwareInfo.disk_info);
                keyVal.Add("cpu_info", myTerminalHardwareInfo.cpu_info);
                keyVal.Add("cpu_thread", myTerminalHardwareInfo.cpu_thread);
                keyVal.Add("board_info", myTerminalHardwareInfo.board_info);
                keyVal.Add("bios_ver", myTerminalHardwareInfo.bios_ver);
                keyVal.Add("video_name", myTerminalHardwareInfo.video_name);
                keyVal.Add("monitor_name", myTerminalHardwareInfo.monitor_name);
                keyVal.Add("screen_size", myTerminalHardwareInfo.screen_size);
                keyVal.Add("is_archive", myTerminalHardwareInfo.IsArchive);
                keyVal.Add("enabled", "1");
                string temp = _MainClient.HttpPost("TerminalHardwareInfo/Insert", keyVal);
                if (temp.Length > 0)
                {
                    BaseResult result = temp.FromJSON<BaseResult>();
                    if (result != null)
                    {
                        if (result.IsSuccess)
                        {
                            strReturn = "1";
                        }
                        else
                        {
                            CommonMethod.WriteLogErr(temp);
                        }
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(temp);
                }

            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return strReturn;
        }

        /// <summary>
        /// 更新终端硬件信息
        /// </summary>
        /// <param name="myTerminalHardwareInfo"></param>
        /// <returns></returns>
        public string UpdateTerminalHardwareInfo(TerminalHardwareInfo myTerminalHardwareInfo)
        {
            string strReturn = string.Empty;
            try
            {
                IDictionary<string, string> keyVal = new Dictionary<string, string>();
                keyVal.Add("id", myTerminalHardwareInfo.id);
                keyVal.Add("terminal_info_id", myTerminalHardwareInfo.terminal_info_id);
                keyVal.Add("memory_size", myTerminalHardwareInfo.memory_size);
                keyVal.Add("memory_manufacturer", myTerminalHardwareInfo.memory_manufacturer);
                keyVal.Add("disk_info", myTerminalHardwareInfo.disk_info);
                keyVal.Add("cpu_info", myTerminalHardwareInfo.cpu_info);
                keyVal.Add("cpu_thread", myTerminalHardwareInfo.cpu_thread);
                keyVal.Add("board_info", myTerminalHardwareInfo.board_info);
                keyVal.Add("bios_ver", myTerminalHardwareInfo.bios_ver);
                keyVal.Add("video_name", myTerminalHardwareInfo.video_name);
                keyVal.Add("monitor_name", myTerminalHardwareInfo.monitor_name);
                keyVal.Add("screen_size", myTerminalHardwareInfo.screen_size);
                keyVal.Add("is_archive", myTerminalHardwareInfo.IsArchive);
                CommonMethod.WriteLogErr("id:" + myTerminalHardwareInfo.id + ",terminal_info_id：" + myTerminalHardwareInfo.terminal_info_id + ",memory_size：" + myTerminalHardwareInfo.memory_size + ",memory_manufacturer：" + myTerminalHardwareInfo.memory_manufacturer + ",disk_info：" + myTerminalHardwareInfo.disk_info + ",cpu_info：" + myTerminalHardwareInfo.cpu_info + ",cpu_thread：" + myTerminalHardwareInfo.cpu_thread + ",board_info：" + myTerminalHardwareInfo.board_info + ",bios_ver：" + myTerminalHardwareInfo.bios_ver + ",video_name：" + myTerminalHardwareInfo.video_name + ",monitor_name：" + myTerminalHardwareInfo.monitor_name + ",screen_size：" + myTerminalHardwareInfo.screen_size + ",is_archive：" + myTerminalHardwareInfo.IsArchive + ",enabled：1");
                string temp = _MainClient.HttpPost("TerminalHardwareInfo/Update", keyVal);
                if (temp.Length > 0)
                {
                    BaseResult result = temp.FromJSON<BaseResult>();
                    if (result != null)
                    {
                        if (result.IsSuccess)
                        {
                            strReturn = "1";
                        }
                        else
                        {
                            CommonMethod.WriteLogErr(temp);
                        }
                    }
                }
                else
                {
                    CommonMethod.WriteLogErr(temp);
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return strReturn;
        }
    }
}
