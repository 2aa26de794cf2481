/*
 * Holds one timetable slot with PascalCase names: a top-level ID and Name, plus course, class,
 * classroom and grade fields, integer week range and indexes, and a nullable period_index.
 */
namespace VelnoRo.Model
{
    public class vSYSAFENCourse
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public int StartWeek { get; set; }

        public int EndWeek { get; set; }

        public int WeekIndex { get; set; }

        public int CourseIndex { get; set; }

        public string CourseID { get; set; }

        public string CourseName { get; set; }

        public string ClassAdjustID { get; set; }

        public string ClassName { get; set; }

        public string ClassRoomID { get; set; }

        public string ClassRoomName { get; set; }

        public string GradeID { get; set; }

        public int? period_index { get; set; }
    }
}
