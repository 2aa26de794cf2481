/*
 * Holds a school's ID, full and short names, two code strings and a section name.
 */
namespace VelnoRo.Model
{
    public class vSchoolInfo
    {
        public string ID { get; set; }

        public string FullName { get; set; }

        public string shortname { get; set; }

        public string schoolcode { get; set; }

        public string code { get; set; }

        public string section_name { get; set; }
    }
}
