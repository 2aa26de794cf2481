using System.Collections.Generic;

namespace VelnoRo.Model
{
    public class vCourseChangeSub
    {
        /// <summary>
        /// 课程修改记录集合
        /// </summary>

        public List<vCourseChange> CourseChangeList { get; set; }
    }
    public class vCourseChange
    {
        /// <summary>
        /// 学校终端设备编号
        /// </summary>
        public string terminalinfo_id { get; set; }
        /// <summary>
        /// 修改前课程编号
        /// </summary>
        public string before_course_id { get; set; }
        /// <summary>
        /// 修改前教师编号
        /// </summary>
        public string before_employee_id { get; set; }
        /// <summary>
        /// 修改类型
        /// </summary>
        public int change_type { get; set; }
        /// <summary>
        /// 修改后课程编号
        /// </summary>
        public string course_id { get; set; }
        /// <summary>
        /// 修改后教师编号
        /// </summary>
        public string employee_id { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string create_date { get; set; }
    }
}
