using VelnoRo.Model;
using System;
using System.Collections.Generic;
namespace VelnoRo.ServerDB
{
    /// <summary>
    /// 基础数据服务
    /// </summary>
    public interface IBasicService
    {
        /// <summary>
        /// 取得服务器当前时间
        /// </summary>
        /// <returns></returns>
        DateTime GetServerDateTime();

        /// <summary>
        /// 批量保存错误日志
        /// </summary>
        /// <param name="logs"></param>
        void BatchSubmitErr(List<ErrLog> logs);
    }
}
