/*
 * Holds a grade's ID and name, both as strings.
 */
namespace VelnoRo.Model
{
    public class SchoolGrade
    {
        public string ID { get; set; }

        public string Name { get; set; }
    }
}
