using VelnoRo.Model;

namespace VelnoRo.ServerDB.Services
{
    /// <summary>
    /// 消息相关服务
    /// </summary>
    public interface IMessageService
    {
        /// <summary>
        /// 根据主健获取消息模型
        /// </summary>
        /// <param name="msgId">消息主键</param>
        /// <returns></returns>
        vMessage GetMessage(string msgId);
    }
}
