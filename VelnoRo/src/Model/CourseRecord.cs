using System.Collections.Generic;

namespace VelnoRo.Model
{
    public class CourseRecord
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 学校编码
        /// </summary>
        public string SchoolID { get; set; }

        /// <summary>
        /// 学年编码
        /// </summary>
        public string AnnualID { get; set; }

        /// <summary>
        /// 终端编码
        /// </summary>
        public string ComputerID { get; set; }

        /// <summary>
        /// 班级教室编码
        /// </summary>
        public string ClassRoomID { get; set; }

        /// <summary>
        /// 班级编码
        /// </summary>
        public string ClassAdjustID { get; set; }

        /// <summary>
        /// 班级名称
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// 公用课程编码
        /// </summary>
        public string PublicCourseID { get; set; }

        /// <summary>
        /// 教师编号
        /// </summary>
        public string EmployeeID { get; set; }

        /// <summary>
        /// 使用日期
        /// </summary>
        public string UseDate { get; set; }

        /// <summary>
        /// 周次
        /// </summary>
        public int WeekIndex { get; set; }

        /// <summary>
        /// 第几节课 
        /// </summary>
        public int CourseIndex { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateDate { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyDate { get; set; }

        /// <summary>
        /// 有效时数
        /// </summary>
        public double EffectiveHours { get; set; }

        /// <summary>
        /// 状态，0.登录,1.退出
        /// </summary>
        public int CStatus { get; set; }

        /// <summary>
        /// 提交日期
        /// </summary>
        public string SubmitDate { get; set; }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string CourseName { get; set; }

        /// <summary>
        /// 教师名称
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 是否为当前课，NFC,终止课程使用，0表示不是当前课，1表示是当前课
        /// </summary>
        public int IsCurrent { get; set; }

        /// <summary>
        /// 登陆时间
        /// </summary>
        public string LoginTime { get; set; }

        /// <summary>
        /// 退出时间
        /// </summary>
        public string LogoutTime { get; set; }

        /// <summary>
        /// 截图记录集合
        /// </summary>
        public List<ScreenshotRecord> RecordList { get; set; }

        /// <summary>
        /// int 课程安排类别 0.人工安装 1.批量安装
        /// </summary>
        public int Category { get; set; }
    }

    public class vBatchCourseRecord
    {
        public List<CourseRecord> AddList { get; set; }
    }
}
