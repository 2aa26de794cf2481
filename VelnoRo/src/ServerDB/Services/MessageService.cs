using System;
using System.Net.Cache;
using VelnoRo.Model;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    ///消息操作类
    /// </summary>

    public class MessageService : IMessageService
    {
        private MainHttpClient _MainClient;
        public MessageService(MainHttpClient mainClient)
        {
            if (mainClient == null)
                _MainClient = new MainHttpClient();
            else
                _MainClient = mainClient;
        }


        /// <summary>
        /// 获取消息正文
        /// </summary>
        /// <param name="msgId">消息ID</param>
        /// <returns>消息实体对象</returns>
        public vMessage GetMessage(string msgId)
        {
            vMessage resMessage = new vMessage();
            try
            {
                var msg = new vMessageShow() { MsgID = Guid.Parse(msgId) };
                string objVals = CommonMethod.Obj2Json(msg);
                string resVals = _MainClient.PostResponseJson("CCMessage/messageShow", objVals);
                var m = JsonExtension.FromJSON<BaseResult<vMessage>>(resVals);
                resMessage = m.Data;
            }
            catch (Exception ex)
            {
                CommonMethod.WriteLogErr("msgId:" + msgId + " 错误信息:" + ex.Message);
            }

            return resMessage;
        }
    }
}
