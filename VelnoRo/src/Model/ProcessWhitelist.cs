namespace VelnoRo.Model
{
    /// <summary>
    /// 进程白名单信息
    /// </summary>
    public class ProcessWhitelist
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 进程名
        /// </summary>
        public string process_name { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_date { get; set; }
    }
}
