using System;
using System.Data;

namespace VelnoRo.ServerDB.IServices
{
    public interface ISpeedTestDetailService
    {
        /// <summary>
        /// 获取测试地址
        /// </summary>
        /// <returns></returns>
        DataTable GetSpeedTestUrl();
        /// <summary>
        /// 更新网速结果
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="uploadSpeed">上传网速</param>
        /// <param name="downloadSpeed">下载网速</param>
        /// <param name="enabled">是否可用</param>
        /// <param name="remark">备注</param>
        /// <param name="testDate">测试时间</param>
        /// <returns></returns>
        string UpdateSpeedTestDetail(
            string id,
            decimal? uploadSpeed,
            decimal? downloadSpeed,
            int enabled,
            string remark,
            DateTime testDate);
    }
}
