/*
 * Pairs a course ID with its course name, both as strings.
 */
namespace VelnoRo.Model
{
    public class PublicCourse
    {
        public string ID { get; set; }

        public string CourseName { get; set; }
    }
}
