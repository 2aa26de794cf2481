/*
 * Holds an employee ID, name and mobile number, all as strings.
 */
namespace VelnoRo.Model
{
    /// <summary>
    /// vEmp返回视图
    /// </summary>
    public class vEmp
    {
        public string EmployeeID { get; set; }

        public string Name { get; set; }

        public string Mobile { get; set; }
    }
}
