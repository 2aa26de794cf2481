namespace VelnoRo.Model
{
    /// <summary>
    /// vOfficeProcessRecord返回视图
    /// </summary>
    public class vOfficeProcessRecord
    {
        public string id { get; set; }

        /// <summary>
        /// 学校编码
        /// </summary>
        public string school_id { get; set; }

        /// <summary>
        /// 课堂记录编码
        /// </summary>
        public string course_record_id { get; set; }

        /// <summary>
        /// 白名单编号
        /// </summary>
        public string whitelist_id { get; set; }

        /// <summary>
        /// 使用日期
        /// </summary>
        public string use_date { get; set; }

        /// <summary>
        /// 开始日期
        /// </summary>
        public string start_date { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string end_date { get; set; }

        /// <summary>
        /// 进程名
        /// </summary>
        public string process_name { get; set; }

        /// <summary>
        /// 使用次数
        /// </summary>
        public int use_count { get; set; }

        /// <summary>
        /// 使用时长，整型数值，秒数
        /// </summary>
        public int use_hours { get; set; }
    }
}
