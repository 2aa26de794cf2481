using System;

namespace VelnoRo.Model
{
    public class TerminalInfoExtend
    {
        public int ID { get; set; }
        public string TerminalInfoID { get; set; }
        public string ClassRoomName { get; set; }
        public string EmployeeName { get; set; }
        public string SchoolName { get; set; }
        public string AnnualID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int StartWeek { get; set; }
        public DateTime CreateDate { get; set; }
        public string ClassAdjustID { get; set; }
        public string ClassName { get; set; }
        public string GradeID { get; set; }
        public int period { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string County { get; set; }
    }
}
