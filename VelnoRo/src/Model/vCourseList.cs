/*
 * Holds one timetable entry in snake_case: teacher, course, class and classroom, each as an ID and
 * name, with a remark, a category code and integer week and course indexes.
 */
namespace VelnoRo.Model
{
    public class vCourseList
    {
        public string id { get; set; }

        public string employee_id { get; set; }

        public string employee_name { get; set; }

        /// <summary>
        /// The week fields are integers here, while ClassCourse keeps StartWeek and EndWeek as
        /// strings.
        /// </summary>
        public int start_week { get; set; }

        public int end_week { get; set; }

        public int week_index { get; set; }

        public int course_index { get; set; }

        public string public_course_id { get; set; }

        public string course_name { get; set; }

        public string class_adjust_id { get; set; }

        public string class_name { get; set; }

        public string class_room_id { get; set; }

        public string class_room_name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 0.人工安装 1.批量安装
        /// </summary>
        public int category { get; set; }
    }

}
