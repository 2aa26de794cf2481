namespace VelnoRo.Model
{
    public class vPacketInfo
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public string TerminalID { get; set; }

        /// <summary>
        /// 学校编号
        /// </summary>
        public string SchoolID { get; set; }

        /// <summary>
        /// 学校名称
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// 年级编号
        /// </summary>
        public string GradeID { get; set; }

        /// <summary>
        /// MAC
        /// </summary>
        public string Mac { get; set; }

        /// <summary>
        /// 场地名称
        /// </summary>
        public string PlaceName { get; set; }

        /// <summary>
        /// 教师编号
        /// </summary>
        public string EmployeeID { get; set; }

        /// <summary>
        /// 教师姓名
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 课程编号
        /// </summary>
        public string CourseID { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string CourseName { get; set; }

        /// <summary>
        /// 第几节课
        /// </summary>
        public int CourseIndex { get; set; }

        /// <summary>
        /// 班级编号
        /// </summary>
        public string ClassAdjustID { get; set; }

        /// <summary>
        /// 班级名称
        /// </summary>
        public string ClassAdjustName { get; set; }

        /// <summary>
        /// 教室编号
        /// </summary>
        public string ClassRoomID { get; set; }

        /// <summary>
        /// 教室名称
        /// </summary>
        public string ClassRoomName { get; set; }

        /// <summary>
        /// 设备最后一次上线时间
        /// </summary>
        public string OnlineTime { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 县区
        /// </summary>
        public string County { get; set; }
    }
}
