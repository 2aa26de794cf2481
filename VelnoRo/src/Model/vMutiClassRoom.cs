/*
 * Holds one timetable slot: teacher, course, class and classroom by ID and name, a grade ID, week
 * fields, CourseIndex and a nullable period_index.
 */
namespace VelnoRo.Model
{
    /// <summary>
    /// 班级课表视图类
    /// </summary>
    public class vMutiClassRoom
    {
        public string EmployeeID { get; set; }

        public string EmployeeName { get; set; }

        /// <summary>
        /// StartWeek, EndWeek and WeekIndex are strings here, while vRoomCourse stores its week
        /// fields as integers.
        /// </summary>
        public string StartWeek { get; set; }

        public string EndWeek { get; set; }

        public string WeekIndex { get; set; }

        public int CourseIndex { get; set; }

        public string PublicCourseID { get; set; }

        public string CourseName { get; set; }

        public string ClassAdjustID { get; set; }

        public string ClassName { get; set; }

        public string ClassRoomID { get; set; }

        public string ClassRoomName { get; set; }

        public string GradeID { get; set; }

        public int? period_index { get; set; }
    }
}
