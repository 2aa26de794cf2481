/*
 * Look-ups over school.json and the kept terminals: rooms, classes, teachers, timetable rows and
 * the install counts (TCount) that the client shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace SchoolServer
{
    public class School
    {
        public JObject Data;
        public JArray Terminals;

        public School(JObject data, JArray terminals)
        {
            Data = data;
            Terminals = terminals;
        }

        public JObject Info { get { return (JObject)Data["school"]; } }
        public string ID { get { return S(Info, "ID"); } }
        public JObject Annual { get { return (JObject)Data["annual"]; } }

        public IEnumerable<JObject> List(string name)
        {
            JArray a = Data[name] as JArray;
            return a == null ? Enumerable.Empty<JObject>() : a.OfType<JObject>();
        }

        public static string S(JToken o, string key)
        {
            JToken v = o == null ? null : o[key];
            return v == null || v.Type == JTokenType.Null ? "" : v.ToString();
        }

        public static int I(JToken o, string key, int fallback = 0)
        {
            int n;
            return int.TryParse(S(o, key), out n) ? n : fallback;
        }

        public static int N(string s, int fallback = 0)
        {
            int n;
            return int.TryParse(s, out n) ? n : fallback;
        }

        public static bool Same(string a, string b) { return string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase); }

        /// <summary>True when the id names this school (an empty id names none).</summary>
        public bool IsSchool(string id) { return id.Length > 0 && Same(id, ID); }

        public JObject Find(string list, string id, string key = "ID")
        {
            return id.Length == 0 ? null : List(list).FirstOrDefault(o => Same(S(o, key), id));
        }

        public JObject Room(string id) { return Find("rooms", id); }
        public JObject Class(string id) { return Find("classes", id); }
        public JObject Employee(string id) { return Find("employees", id); }
        public JObject Course(string id) { return Find("courses", id); }
        public JObject Grade(string id) { return Find("grades", id); }
        public JObject ClassInRoom(string roomID) { return roomID.Length == 0 ? null : List("classes").FirstOrDefault(c => Same(S(c, "RoomID"), roomID)); }

        public string GradeName(JObject cls) { return S(Grade(S(cls, "GradeID")), "Name"); }
        public string ClassFullName(JObject cls) { return cls == null ? "" : GradeName(cls) + S(cls, "Name"); }

        public JObject Terminal(string id)
        {
            return id.Length == 0 ? null : Terminals.OfType<JObject>().FirstOrDefault(t => Same(S(t, "id"), id));
        }

        /// <summary>Terminals installed in a room (TCount of rooms and classes).</summary>
        public int RoomCount(string roomID)
        {
            return Terminals.OfType<JObject>().Count(t => Same(S(t, "class_room_id"), roomID) && roomID.Length > 0);
        }

        /// <summary>Teacher terminals (category 1) bound to an employee (TCount of teachers).</summary>
        public int EmployeeCount(string employeeID)
        {
            return Terminals.OfType<JObject>().Count(t => Same(S(t, "employee_id"), employeeID) && employeeID.Length > 0 && S(t, "category") == "1");
        }

        /// <summary>A terminal of the school (none for an empty school id) matching an install choice: category, and the room or the teacher.</summary>
        public IEnumerable<JObject> TerminalsFor(string schoolID, string category, string roomID, string employeeID)
        {
            return Terminals.OfType<JObject>().Where(t =>
                schoolID.Length > 0 && Same(S(t, "school_id"), schoolID) &&
                (category.Length == 0 || S(t, "category") == category) &&
                (roomID.Length == 0 || Same(S(t, "class_room_id"), roomID)) &&
                (employeeID.Length == 0 || Same(S(t, "employee_id"), employeeID)) &&
                (roomID.Length > 0 || employeeID.Length > 0));
        }

        /// <summary>A timetable row's room: its own RoomID, else its class's room.</summary>
        public string RowRoom(JObject row)
        {
            string room = S(row, "RoomID");
            return room.Length > 0 ? room : S(Class(S(row, "ClassID")), "RoomID");
        }

        /// <summary>One timetable row with every name filled in, in the client's vSYSAFENCourse shape.</summary>
        public JObject CourseRow(JObject row)
        {
            JObject cls = Class(S(row, "ClassID"));
            JObject emp = Employee(S(row, "EmployeeID"));
            string room = RowRoom(row);
            return new JObject
            {
                ["ID"] = S(row, "EmployeeID"),
                ["Name"] = S(emp, "Name"),
                ["StartWeek"] = I(row, "StartWeek", 1),
                ["EndWeek"] = I(row, "EndWeek", 30),
                ["WeekIndex"] = I(row, "WeekIndex"),
                ["CourseIndex"] = I(row, "CourseIndex"),
                ["CourseID"] = S(row, "CourseID"),
                ["CourseName"] = S(Course(S(row, "CourseID")), "CourseName"),
                ["ClassAdjustID"] = S(row, "ClassID"),
                ["ClassName"] = ClassFullName(cls),
                ["ClassRoomID"] = room,
                ["ClassRoomName"] = S(Room(room), "Name"),
                ["GradeID"] = S(cls, "GradeID"),
                ["period_index"] = I(row, "period_index", I(Annual, "period", 1)),
            };
        }

        /// <summary>Timetable rows of a class, else of a teacher, else of a room.</summary>
        public IEnumerable<JObject> Timetable(string classID, string employeeID, string roomID)
        {
            return List("timetable").Where(r =>
                classID.Length > 0 ? Same(S(r, "ClassID"), classID)
                : employeeID.Length > 0 ? Same(S(r, "EmployeeID"), employeeID)
                : roomID.Length > 0 && Same(RowRoom(r), roomID));
        }

        /// <summary>vClassList row of a room (with its class when it has one).</summary>
        public JObject ClassListRow(JObject room, JObject cls)
        {
            string roomID = room != null ? S(room, "ID") : S(cls, "RoomID");
            if (room == null) room = Room(roomID);
            return new JObject
            {
                ["RoomID"] = roomID,
                ["ClassRoomName"] = S(room, "Name"),
                ["ClassID"] = S(cls, "ID"),
                ["GradeName"] = cls == null ? "" : GradeName(cls),
                ["ClassName"] = S(cls, "Name"),
                ["TCount"] = RoomCount(roomID),
                ["Type"] = I(room, "Type", 0),
            };
        }
    }
}
