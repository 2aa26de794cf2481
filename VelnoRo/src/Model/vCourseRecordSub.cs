/*
 * Shapes a submission of class session records. vCourseRecordSub wraps a list of
 * vCourseRecordInfo, and each session carries its own list of vCourseRecordImg image entries. Each
 * image entry points back to its session through CourseRecordID.
 */
using System.Collections.Generic;

namespace VelnoRo.Model
{
    public class vCourseRecordSub
    {
        public List<vCourseRecordInfo> CourseRecordList { get; set; }
    }

    /// <summary>
    /// 提交的课堂记录封装类
    /// </summary>
    public class vCourseRecordInfo
    {
        /// <summary>
        /// Uses the same field names as CourseRecord, but without its display names, IsCurrent,
        /// CreateDate and ModifyDate, and with RecordList typed as vCourseRecordImg rather than
        /// ScreenshotRecord.
        /// </summary>
        public string ID { get; set; }
        public string AnnualID { get; set; }
        public string ClassAdjustID { get; set; }
        public string ComputerID { get; set; }
        public string ClassRoomID { get; set; }
        public int CourseIndex { get; set; }
        public int CStatus { get; set; }
        public double EffectiveHours { get; set; }
        public string EmployeeID { get; set; }
        public string LoginTime { get; set; }
        public string LogoutTime { get; set; }
        public string PublicCourseID { get; set; }
        public string SchoolID { get; set; }
        public string UseDate { get; set; }
        public int WeekIndex { get; set; }
        public string SubmitDate { get; set; }
        public int Category { get; set; }
        public List<vCourseRecordImg> RecordList { get; set; }
    }

    public class vCourseRecordImg
    {
        public string ID { get; set; }
        public string CourseRecordID { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// The image content is held as a string rather than as bytes.
        /// </summary>
        public string DeflateImage { get; set; }
        public string Remark { get; set; }
        public string ScreenTime { get; set; }
        public int Category { get; set; }
    }
}
