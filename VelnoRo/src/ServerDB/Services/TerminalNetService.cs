using System;
using System.Collections.Generic;
using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;

namespace VelnoRo.ServerDB.Services
{
    public class TerminalNetService : ITerminalNetService
    {
        #region 构造函数
        private MainHttpClient _MainClient;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainClient"></param>
        public TerminalNetService(MainHttpClient mainClient)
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
        /// 更新网络信息
        /// </summary>
        /// <param name="terminal_info_id"></param>
        /// <param name="local_ip_address"></param>
        /// <param name="ip_subnet"></param>
        /// <param name="macAddress"></param>
        /// <returns></returns>
        public string SaveTerminalNetWork(string terminal_info_id, string local_ip_address, string ip_subnet, string macAddress)
        {
            string strReturn = string.Empty;
            try
            {
                IDictionary<string, string> myDic = new Dictionary<string, string>();
                myDic.Add("terminal_info_id", terminal_info_id);
                myDic.Add("local_ip_address", local_ip_address);
                myDic.Add("ip_subnet", ip_subnet);                
                myDic.Add("public_ip_address", "");
                myDic.Add("mac_address", macAddress);                
                strReturn = _MainClient.HttpPost("cc_terminal_network/SaveTerminalNetwork", myDic);
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                strReturn = "";
            }
            return strReturn;
            
        }
    }
}
