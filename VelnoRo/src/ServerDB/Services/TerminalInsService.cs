using System;
using System.Collections.Generic;
using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;

namespace VelnoRo.ServerDB.Services
{
    public class TerminalInsService : ITerminalInsService
    {
        #region 构造函数
        private MainHttpClient _MainClient;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainClient"></param>
        public TerminalInsService(MainHttpClient mainClient)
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
        /// 批量更新终端指令发送状态
        /// </summary>
        /// <param name="lsTerminalInstruction"></param>
        /// <returns></returns>
        public string UpdateTerminalInstructionState(List<vTerminalInstructionUpdate> lsTerminalInstruction)
        {
            string strReturn = string.Empty;
            try
            {
                string paramInstruction = CommonMethod.Obj2Json(new vTerminalInstructionBatch() { InstructionList = lsTerminalInstruction });
                string strReturnJson = _MainClient.PostResponseJson("TerminalInstruction/BatchUpdate", paramInstruction);
                if (!string.IsNullOrEmpty(strReturnJson))
                {
                    BaseResult result = strReturnJson.FromJSON<BaseResult>();
                    if (result != null && !string.IsNullOrEmpty(result.Message))
                    {
                        CommonMethod.WriteLogErr(result.Message);
                    }                    
                    return (result != null && result.IsSuccess) ? ("1") : ("");                    
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                strReturn = "";
            }
            return strReturn;
        }


        /// <summary>
        /// U盘插拔操作发送心跳数据
        /// </summary>
        /// <param name="paramTerStatus"></param>
        /// <param name="paramID"></param>
        /// <returns></returns>
        public string UpdateUDiskStatus(int paramTerStatus, string paramID)
        {
            string strReturn = string.Empty;
            try
            {
                IDictionary<string, string> param = new Dictionary<string, string>();
                param.Add("TerStatus", paramTerStatus.ToString());
                param.Add("ID", paramID);
                string tempValue = _MainClient.HttpPost("TerminalInfo/SetUStatus", param);
                if (tempValue.Length > 0)
                {
                    BaseResult result = tempValue.FromJSON<BaseResult>();
                    if (result != null)
                    {
                        strReturn = result.DataCount.ToString();
                    }
                }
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
