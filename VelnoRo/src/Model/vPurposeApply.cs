namespace VelnoRo.Model
            {
    /// <summary>
    /// 终端设备启动接口课表预约视图类
    /// </summary>
    public class vPurposeApply
    {
        /// <summary>
        /// 教师编号
        /// </summary>
        public string employee_id { get; set; }

        /// <summary>
        /// 教师姓名
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 上课日期
        /// </summary>
        public string appointment_date { get; set; }

        /// <summary>
        /// 第几节课
        /// </summary>
        public int course_index { get; set; }

        /// <summary>
        /// 课程编号
        /// </summary>
        public string course_id { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string CourseName { get; set; }

        /// <summary>
        /// 班级编号
        /// </summary>
        public string class_adjust_id { get; set; }

        /// <summary>
        /// 班级名称
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// 教室编号
        /// </summary>
        public string class_room_id { get; set; }

        /// <summary>
        /// 教室名称
        /// </summary>
        public string ClassRoomName { get; set; }
    }
}
