/*
 * Holds a grade's term dates for a school, with the same fields as SchoolSchedule except that it
 * has no ID and change_half is nullable.
 */
namespace VelnoRo.Model
{
    public class vSemester
    {
        /// <summary>
        /// 学校编码
        /// </summary>
        public string schoolId { get; set; }

        public string gradeId { get; set; }

        public string start { get; set; }

        public int start_half { get; set; }

        public string end { get; set; }

        public int end_half { get; set; }

        public string change_course { get; set; }

        public string change_date { get; set; }

        public int? change_half { get; set; }

        public string remark { get; set; }

    }
}
