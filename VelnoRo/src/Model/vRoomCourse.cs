/*
 * Holds one timetable slot in snake_case: teacher, course, class and classroom as ID and name
 * pairs, a grade ID, integer week range and indexes.
 */
namespace VelnoRo.Model
{
    public class vRoomCourse
    {
        public string employee_id { get; set; }

        public string employee_name { get; set; }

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

        public string gradeid { get; set; }

        /// <summary>
        /// Nullable here, while ClassCourse declares period_index as a plain int.
        /// </summary>
        public int? period_index { get; set; }
    }
}
