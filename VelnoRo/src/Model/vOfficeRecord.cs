using System.Collections.Generic;

namespace VelnoRo.Model
{
    /// <summary>
    /// 教学机使用办公系统情况记录表
    /// </summary>
    public class vOfficeRecord
    {
        public string id { get; set; }

        /// <summary>
        /// 学校编码
        /// </summary>
        public string school_id { get; set; }

        /// <summary>
        /// 学年编码
        /// </summary>
        public string annual_id { get; set; }

        /// <summary>
        /// 终端编码
        /// </summary>
        public string computer_id { get; set; }

        /// <summary>
        /// 教师编号
        /// </summary>
        public string employee_id { get; set; }

        /// <summary>
        /// 使用日期，格式：2015-11-04
        /// </summary>
        public string use_date { get; set; }

        /// <summary>
        /// 周次
        /// </summary>
        public int week_index { get; set; }

        public string create_date { get; set; }

        public string modify_date { get; set; }

        /// <summary>
        /// 有效时数
        /// </summary>
        public double effective_hours { get; set; }

        public int status { get; set; }

        public string submit_date { get; set; }

        /// <summary>
        /// 教师姓名
        /// </summary>
        public string employee_name { get; set; }

        /// <summary>
        /// 使用日期
        /// </summary>
        public int int_date { get; set; }

        /// <summary>
        /// 登陆时间
        /// </summary>
        public string login_time { get; set; }

        /// <summary>
        /// 退出时间
        /// </summary>
        public string logout_time { get; set; }

        /// <summary>
        /// 办公记录列表
        /// </summary>
        public List<vOfficeProcessRecord> process_record { get; set; }
    }
}
