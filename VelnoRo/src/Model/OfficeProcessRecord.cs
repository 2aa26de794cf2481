using System;

namespace VelnoRo.Model
{
	public class OfficeProcessRecord
	{
        public Guid id { get; set; }

        /// <summary>
        /// 学校编号
        /// </summary>
        public string school_id { get; set; }

        /// <summary>
        /// 上课记录编号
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
        /// 开始时间
        /// </summary>
        public string start_date { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string end_date { get; set; }

        /// <summary>
        /// 进程名称
        /// </summary>
        public string process_name { get; set; }

        /// <summary>
        /// 使用次数
        /// </summary>
        public int use_count { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_date { get; set; }

        /// <summary>
        /// 已使用时间
        /// </summary>
        public double use_hours { get; set; }

	}
}
