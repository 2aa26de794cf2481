namespace VelnoRo.Model
{
	public class OfficeRecord
	{
        public string id { get; set; }

        /// <summary>
        /// 学校编号
        /// </summary>
        public string school_id { get; set; }

        /// <summary>
        /// 学期编号
        /// </summary>
        public string annual_id { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string computer_id { get; set; }

        /// <summary>
        /// 教师编号
        /// </summary>
        public string employee_id { get; set; }

        /// <summary>
        /// 使用日期
        /// </summary>
        public string use_date { get; set; }

        /// <summary>
        /// 周次
        /// </summary>
        public int week_index { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string create_date { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string modify_date { get; set; }

        /// <summary>
        /// 有效时长（小时）
        /// </summary>
        public double effective_hours { get; set; }

        /// <summary>
        /// 状态 0:正常提交；1:补交
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 提交时间
        /// </summary>
        public string submit_date { get; set; }

        /// <summary>
        /// 教师名
        /// </summary>
        public string employee_name { get; set; }

        /// <summary>
        /// 是否为当前记录
        /// </summary>
        public int is_current { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        public string login_time { get; set; }

        /// <summary>
        /// 退出时间
        /// </summary>
        public string logout_time { get; set; }

        /// <summary>
        /// 日期，升级1020，用于处理跨学校重装日志统计用的
        /// </summary>
        public int int_date { get; set; }


        /// <summary>
        /// 开机时间
        /// </summary>
        public string boot_time { get; set; }
	}
}
