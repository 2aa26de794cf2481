/*
 * Records one course change on a terminal, keeping the course and teacher IDs from before the
 * change beside the ones after it.
 */
using System;

namespace VelnoRo.Model
{
    /// <summary>
    /// 教师修改课程信息的记录
    /// </summary>
    public class CourseChangeRecord
    {
        public int ID { get; set; }
        public string TerminalInfoID { get; set; }
        public int ChangeType { get; set; }
        public string BeforeCourseID { get; set; }
        public string BeforeEmployeeID { get; set; }
        public string CourseID { get; set; }
        public string EmployeeID { get; set; }
        /// <summary>
        /// Typed as DateTime, while most dates in these models are strings.
        /// </summary>
        public DateTime CreateDate { get; set; }
    }
}
