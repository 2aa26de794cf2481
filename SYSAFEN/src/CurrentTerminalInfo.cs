/*
 * The binding of this computer as the client runs: the terminal's IDs, category and room type
 * (SetTerminalInfo, after a bind or at start), its extended details from the server
 * (SetTerminalInfoExtend), and the lesson under way (AttendClassInfo, never null: an empty
 * lesson outside class).
 */
using VelnoRo.Model;

namespace SYSAFEN
{
    public static class CurrentTerminalInfo
    {
        public static string TerminalInfoID { get; private set; } = "";
        public static string SchoolID { get; private set; } = "";
        public static ComputerTypeEnum Categroy { get; private set; }
        public static string ClassRoomID { get; private set; } = "";
        public static string EmployeeID { get; private set; } = "";
        public static string Mac { get; private set; } = "";
        public static string SchoolCode { get; private set; } = "";
        public static RoomTypeEnum RoomType { get; private set; }
        public static TerminalInfoExtend TerminalInfoExtend { get; private set; }
        public static AttendClassInfo AttendClassInfo { get; set; } = new AttendClassInfo();
        /// <summary>The office-course record the process watcher files office use under.</summary>
        public static string OfficeCourseID { get; set; }

        public static void SetTerminalInfo(string id, string schoolID, ComputerTypeEnum categroy, string classRoomID,
            string employeeID, string mac, string schoolCode, RoomTypeEnum roomType)
        {
            TerminalInfoID = id;
            SchoolID = schoolID;
            Categroy = categroy;
            ClassRoomID = classRoomID;
            EmployeeID = employeeID;
            Mac = mac;
            SchoolCode = schoolCode;
            RoomType = roomType;
        }

        public static void SetTerminalInfoExtend(TerminalInfoExtend extend)
        {
            TerminalInfoExtend = extend;
        }

        public static void Clear()
        {
            SetTerminalInfo("", "", default(ComputerTypeEnum), "", "", "", "", default(RoomTypeEnum));
            TerminalInfoExtend = null;
            AttendClassInfo = new AttendClassInfo();
            OfficeCourseID = null;
        }

        /// <summary>The lesson under way as a timetable entry of this terminal's room.</summary>
        public static ClassCourse GetCurrentClassCourse()
        {
            ClassCourse course = new ClassCourse();
            course.ClassRoomID = ClassRoomID;
            course.ClassRoomName = TerminalInfoExtend?.ClassRoomName;
            course.Category = (int)Categroy;
            AttendClassInfo info = AttendClassInfo;
            if (info != null)
            {
                course.GradeID = info.GradeID;
                course.ClassAdjustID = info.ClassAdjustID;
                course.ClassName = info.ClassName;
                course.EmployeeID = info.EmployeeID;
                course.EmployeeName = info.EmployeeName;
                course.CourseIndex = info.CourseIndex;
                course.PublicCourseID = info.CourseID;
                course.CourseName = info.CourseName;
            }
            return course;
        }
    }

    /// <summary>The lesson under way: its record, class, teacher, course, period and where in it the day is.</summary>
    public class AttendClassInfo
    {
        public string CourseRecordID { get; set; }
        public string ClassAdjustID { get; set; }
        public string GradeID { get; set; }
        public string ClassName { get; set; }
        public string EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        public string CourseID { get; set; }
        public string CourseName { get; set; }
        public int CourseIndex { get; set; }
        public ClassNodeStatus ClassNodeStatus { get; set; }
    }
}
