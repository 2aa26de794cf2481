/*
 * Links a class ID to its grade, school, classroom and employee IDs, plus an integer Categroy.
 */
namespace VelnoRo.Model
{
    public class vGradeClass
    {
        public string ID { get; set; }

        public string GradeID { get; set; }

        public string SchoolID { get; set; }

        public string ClassRoomID { get; set; }

        public int Categroy { get; set; }

        public string EmployeeID { get; set; }
    }
}
