using System.Collections.Generic;

namespace VelnoRo.Model
{
    /// <summary>
    /// 新增响应数据类
    /// </summary>
    public class vProcessUnknownAdd
    {
        /// <summary>
        /// 学校编码
        /// </summary>
        public string school_id { get; set; }

        /// <summary>
        /// 终端记录编码
        /// </summary>
        public string terminal_info_id { get; set; }

        /// <summary>
        /// 进程名
        /// </summary>
        public string process_name { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_date { get; set; }
    }

    /// <summary>
    /// 提交认知外程序列表
    /// </summary>
    public class vProcessUnknownBatchAdd
    {
        /// <summary>
        /// 新增程序列表
        /// </summary>
        public List<vProcessUnknownAdd> process_list { get; set; }

        /// <summary>
        /// 提交时间
        /// </summary>
        public string submit_date { get; set; }
    }
}
