using VelnoRo.ServerDB.IServices;
using VelnoRo.Model;
using VelnoRo.Model.Server;
using System;
using System.Collections.Generic;

namespace VelnoRo.ServerDB.Services
{
    public class CcClientInfoService : ICcClientInfoService
    {
        private MainHttpClient _MainClient;
        public CcClientInfoService() : this(null)
        {
        }

        public CcClientInfoService(MainHttpClient mainClient)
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
        public BaseResult Save(vClientInfo clientInfo)
        {
            string postContent = CommonMethod.Obj2Json(clientInfo);

            try
            {

                string strResult = string.Empty;

                strResult = _MainClient.PostResponseJson("ClientInfo/AddClientInfo", postContent);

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

        public List<vPublicCode> GetPublicCodeList(string category)
        {
            string returnStr = string.Empty;
            List<vPublicCode> resultPublicCode = new List<vPublicCode>();
            try
            {
                IDictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("parentcode", category);
                returnStr = _MainClient.HttpPost("PublicCode/GetCodes", parameters);
                BaseResultList<vPublicCode> result = returnStr.FromJSON<BaseResultList<vPublicCode>>();
                resultPublicCode = result.Data;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr(ex.Message);
            }
            return resultPublicCode;
        }
    }
}
