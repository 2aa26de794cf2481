namespace VelnoRo.Model
{
    /// <summary>
    /// 班级课表
    /// </summary>
    public class ClassCourse
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 年级编码
        /// </summary>
        public string GradeID { get; set; }

        /// <summary>
        /// 班级编码
        /// </summary>
        public string ClassAdjustID { get; set; }

        /// <summary>
        /// 班级名称
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// 教师编号
        /// </summary>
        public string EmployeeID { get; set; }

        /// <summary>
        /// 教师姓名
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 开始周次
        /// </summary>
        public string StartWeek { get; set; }

        /// <summary>
        /// 结束周次
        /// </summary>
        public string EndWeek { get; set; }

        /// <summary>
        /// 周次
        /// </summary>
        public string WeekIndex { get; set; }

        /// <summary>
        /// 周几上课
        /// </summary>
        public int period_index { get; set; }

        /// <summary>
        /// 第几节课 
        /// </summary>
        public int CourseIndex { get; set; }

        /// <summary>
        /// 公用课程编码
        /// </summary>
        public string PublicCourseID { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string CourseName { get; set; }

        /// <summary>
        /// 教室编码
        /// </summary>
        public string ClassRoomID { get; set; }

        /// <summary>
        /// 教室名称
        /// </summary>
        public string ClassRoomName { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 课程类别
        /// </summary>
        public int Category { get; set; }
    }
}
