using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;
using VelnoRo.Model.Server;
using System;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.Services
{
    public class CcRegisterInfoService : ICcRegisterInfoService
    {
        private MainHttpClient _MainClient;
        public CcRegisterInfoService() : this(null)
        {
        }

        public CcRegisterInfoService(MainHttpClient mainClient)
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
        public BaseResult Save(vCcRegisterInfo clientInfo)
        {
            string postContent = CommonMethod.Obj2Json(clientInfo);

            try
            {

                string strResult = string.Empty;

                strResult = _MainClient.PostResponseJson("CcRegisterInfo/AddInfo", postContent);

                BaseResult result = strResult.FromJSON<BaseResult>();

                return result;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
                return new BaseResult()
                {
                    IsSuccess = false,
                    Message = ex.Message
                };
            }
        }


        public BaseResult<vCcRegisterInfo> GetInfo(string mac, string terID)
        {
            BaseResult<vCcRegisterInfo> result = new BaseResult<vCcRegisterInfo>();
            vCcRegisterInfo resultInfo = new vCcRegisterInfo();
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();

                parameters.Add("mac", mac);
                parameters.Add("terminal_id", terID);
                string returnStr = _MainClient.HttpPost("CcRegisterInfo/GetInfo", parameters);
                result = returnStr.FromJSON<BaseResult<vCcRegisterInfo>>();
                return result;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return result;

        }
    }
}
