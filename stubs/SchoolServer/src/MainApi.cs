/*
 * The main API (/api/<Controller>/<Action>) and the cloud lookup. Request names and answer shapes
 * follow the client's services in VelnoRo/src/ServerDB and models in VelnoRo/src/Model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static SchoolServer.Router;
using static SchoolServer.School;

namespace SchoolServer
{
    public static class MainApi
    {
        /// <summary>Uploads: kept only in uploads.log; answered with the number of items received.</summary>
        private static readonly string[] Uploads =
        {
            "systembasic/savecuscourselist", "systembasic/savesysafenerrorlogs", "clientinfo/addclientinfo",
            "cc_course_change_record/batchinsertrecord", "courserecord/addterminalrecordcnt",
            "officerecord/batchaddrecordsasync", "officerecord/batchsave", "processrecord/batchinsertnew",
            "processrecord/unknownprobatchinsert", "terminalhardwareinfo/insert", "terminalhardwareinfo/update",
            "cc_terminal_network/saveterminalnetwork", "speedtest/updatespeedtestdetail", "cc_upgrade_record/batchadd",
            "fileuploader/postresourcebyformdata", "fileuploadclient/postfilebyformdata",
        };

        public static Reply Answer(Request req, string call)
        {
            Server srv = req.Server;
            JObject data = srv.LoadData();
            if (Uploads.Contains(call))
                return Upload(req, call);
            if (call.StartsWith("terminalinfo/") || call.StartsWith("terminalinstruction/") || call.StartsWith("companyinfo/companyclassterminal"))
                return srv.WithState(st => Terminal(req, call, new School(data, (JArray)st["terminals"]), st));

            School sc = srv.WithState(st => new School(data, (JArray)st["terminals"]), false);
            switch (call)
            {
                case "systembasic/getconnection":
                    return Ok("1");
                case "systembasic/gettoken":
                    {
                        string token = Guid.NewGuid().ToString("N");
                        srv.WithState(st => st["tokens"][token] = new JObject { ["mac"] = req["Mac"], ["issued"] = Now() });
                        return Ok(token);
                    }
                case "systembasic/getrequestip":
                    return Reply.Json(Envelope(true, req.RemoteIP, req.RemoteIP, 1));
                case "schoolinfo/getsiteipaddress":
                    return Cloud(req, sc);
                case "schoolinfo/getschoollistclient":
                    {
                        string name = req["name"], code = req["code"];
                        bool hit = (name.Length == 0 || S(sc.Info, "FullName").Contains(name) || S(sc.Info, "shortname").Contains(name))
                            && (code.Length == 0 || Same(code, S(sc.Info, "code")) || Same(code, S(sc.Info, "schoolcode")));
                        return List(hit ? new[] { SchoolRow(sc) } : new JObject[0]);
                    }
                case "schoolinfo/getschoolinfobycode":
                    {
                        string code = req["code"];
                        if (code.Length > 0 && (Same(code, S(sc.Info, "code")) || Same(code, S(sc.Info, "schoolcode"))))
                            return Ok(SchoolRow(sc), 1);
                        return Reply.Json(Envelope(true, "no school has the code '" + code + "'", null, 0));
                    }
                case "companyinfo/companyschoollist":
                    return List(Same(req["CompanyCode"], S(data["company"], "code")) && req["CompanyCode"].Length > 0 ? new[] { SchoolRow(sc) } : new JObject[0]);
                case "classadjust/getclasslist":
                    if (!sc.IsSchool(req["SchoolID"])) return List(new JObject[0]);
                    return List(sc.List("classes").Select(c => sc.ClassListRow(null, c)));
                case "classadjust/getschoolroomlist":
                    if (!sc.IsSchool(req["schoolId"])) return List(new JObject[0]);
                    return List(sc.List("rooms").Select(r => sc.ClassListRow(r, sc.ClassInRoom(S(r, "ID")))));
                case "classadjust/getmuticlassroombyschoolid":
                    if (!sc.IsSchool(req["ID"])) return List(new JObject[0]);
                    return List(sc.List("rooms").Where(r => I(r, "Type") == 1).Select(r => new JObject
                    {
                        ["id"] = S(r, "ID"), ["classRoomName"] = S(r, "Name"), ["tCount"] = sc.RoomCount(S(r, "ID")),
                    }));
                case "sysuser/getuserinfobyroleandschoolid":
                    return sc.IsSchool(req["SchoolID"]) ? Ok(data["admin"], 1) : Reply.Json(Envelope(true, "unknown school", null, 0));
                case "parameterset/getclientparambyschoolid":
                    if (!sc.IsSchool(req["SchoolID"])) return Fail("unknown school " + req["SchoolID"], new JArray());
                    return List(sc.List("clientParams"));
                case "cc_custom_menu/getclientparambyschoolid":
                    if (!sc.IsSchool(req["schoolid"])) return List(new JObject[0]);
                    return List(sc.List("customMenus").OrderBy(m => I(m, "sort_code")));
                case "publiccode/getcodes":
                    {
                        JArray codes = data["publicCodes"] == null ? null : data["publicCodes"][req["parentcode"]] as JArray;
                        return codes == null ? Fail("no public codes under '" + req["parentcode"] + "'", new JArray()) : List(codes);
                    }
                case "ccregisterinfo/addinfo":
                    {
                        JObject info = req.Json();
                        string key = S(info, "terminal_id").Length > 0 ? S(info, "terminal_id") : S(info, "mac");
                        srv.WithState(st => st["registrations"][key] = info);
                        srv.Log("POST /api/CcRegisterInfo/AddInfo", req.Body);
                        return Ok(null, 1);
                    }
                case "ccregisterinfo/getinfo":
                    return srv.WithState(st =>
                    {
                        JObject regs = (JObject)st["registrations"];
                        JToken hit = regs.Properties().Select(p => p.Value).FirstOrDefault(v => req["terminal_id"].Length > 0 && Same(S(v, "terminal_id"), req["terminal_id"]))
                            ?? regs.Properties().Select(p => p.Value).FirstOrDefault(v => req["mac"].Length > 0 && Same(S(v, "mac"), req["mac"]));
                        return hit == null ? Reply.Json(Envelope(true, "not registered", null, 0)) : Ok(hit, 1);
                    }, false);
                case "courseview/getcourseindex":
                    return List(sc.List("classTimes").OrderBy(t => I(t, "CourseIndex")));
                case "courseview/getsysafencourselist":
                    return List(sc.Timetable(req["ClassAdjustID"], req["EmployeeID"], "").Select(sc.CourseRow));
                case "courseview/getschoolcoursecnt":
                    {
                        int n = sc.Timetable(req["ClassAdjustID"], req["EmployeeID"], "").Count();
                        return Ok(n, n);
                    }
                case "courseview/getteacherlistbyschoolid":
                    return List(sc.List("employees").Where(e => e["Teacher"] == null || (bool)e["Teacher"]).Select(e => new JObject
                    {
                        ["EmployeeID"] = S(e, "ID"), ["Name"] = S(e, "Name"), ["TCount"] = sc.EmployeeCount(S(e, "ID")),
                    }));
                case "courseview/getschoolemployeelist":
                    return List(sc.List("employees").Select(e => new JObject { ["EmployeeID"] = S(e, "ID"), ["Name"] = S(e, "Name"), ["Mobile"] = S(e, "Mobile") }));
                case "publiccourse/getpubliccoursebyschool":
                    return List(sc.List("courses"));
                case "schoolschedule/getsemesterlist":
                    return List(sc.List("semesters").Where(r => Overlaps(r, req["StartDate"], req["EndDate"])).Select(r =>
                    {
                        var row = (JObject)r.DeepClone();
                        row["schoolId"] = sc.ID;
                        return row;
                    }));
                case "cc_multipurpose_apply/getcourselistbymuticlassroom_new":
                    return MultiRoomNow(req, sc);
                case "cc_multipurpose_apply/getroomclasscourse_new":
                    return List(sc.Timetable("", "", req["MulitRoomID"]).Select(r => Snake(sc.CourseRow(r))));
                case "cc_multipurpose_apply/getpurposeapplylist_new":
                    return List(sc.List("multipurposeApplies").Where(a => Same(S(a, "RoomID"), req["class_room_id"])).Select(a => Apply(sc, a)));
                case "courserecord/batchaddrecordsasync_new":
                case "courserecord/batchaddrecordsasync_cur2":
                    {
                        srv.Log(req.Method + " " + req.Path, req.Body);
                        JArray items = FirstArray(req.Json());
                        return List(items.Select(i => new JObject { ["ID"] = S(i, "ID").Length > 0 ? S(i, "ID") : S(i, "id"), ["Message"] = "saved" }));
                    }
                case "courserecord/getperiodindex":
                    return List(new[] { new JObject { ["period_index"] = I(sc.Annual, "period", 1), ["start_date"] = S(sc.Annual, "StartDate") } });
                case "processrecord/getprocessnamelist":
                    return List(sc.List("processWhitelist"));
                case "processrecord/getprocessblacklist":
                    return List(sc.List("processBlacklist"));
                case "speedtest/getspeedtesturl":
                    return List(sc.List("speedTestUrls"));
                case "resource/batchuploadfile":
                    {
                        srv.Log("POST /api/Resource/BatchUploadFile", req.Body);
                        return List(FirstArray(req.Json()).Select(f =>
                        {
                            var row = (JObject)f.DeepClone();
                            row["file_new_name"] = Guid.NewGuid().ToString("N") + System.IO.Path.GetExtension(S(f, "file_name"));
                            row["file_save_path"] = srv.BaseUrl + "/files/" + row["file_new_name"];
                            return row;
                        }));
                    }
                case "ccmessage/messageshow":
                    {
                        JObject msg = sc.Find("messages", S(req.Json(), "MsgID"), "MsgID");
                        return msg == null ? Fail("no message " + S(req.Json(), "MsgID")) : Ok(msg, 1);
                    }
                case "repair/getrepairtypelist":
                    return List(sc.List("repairTypes").Select(t => new JObject { ["id"] = S(t, "id"), ["name"] = S(t, "name"), ["barcode"] = S(t, "barcode") }));
                case "repair/getdesclistbytypeid":
                    {
                        JArray desc = sc.Find("repairTypes", req["repair_type_id"], "id")?["descriptions"] as JArray;
                        return List(desc == null ? new JToken[0] : desc.ToArray());
                    }
                case "repair/checkisrepair":
                    {
                        int n = srv.WithState(st => st["repairs"].Count(r => Same(S(r, "repair_type_id"), req["repair_type_id"])
                            && Same(S(r, "storage_id"), req["storage_id"]) && Same(S(r, "equipment_code"), req["equipment_code"])), false);
                        return Reply.Json(Envelope(true, n > 0 ? "already reported " + n + " time(s)" : "", null, n));
                    }
                case "repair/insert":
                    {
                        var app = new JObject();
                        foreach (var kv in req.Values) app[kv.Key] = kv.Value;
                        app["id"] = Guid.NewGuid().ToString();
                        srv.WithState(st => { ((JArray)st["repairs"]).Add(app); return 0; });
                        srv.Log("POST /api/Repair/Insert", app.ToString(Newtonsoft.Json.Formatting.None));
                        return Ok(app["id"], 1);
                    }
                case "cc_upgrade/getupgradeversions":
                    {
                        JObject up = data["upgrade"] as JObject;
                        if (up == null || !Newer(S(up, "version_name"), req["currentVersion"]))
                            return Reply.Json(Envelope(true, "no newer version than " + req["currentVersion"], null, 0));
                        return Ok(up, 1);
                    }
            }
            return Reply.Json(Envelope(false, "the stand-in does not know /api/" + call, null, 0), 404);
        }

        private static Reply Upload(Request req, string call)
        {
            string body = req.IsForm || req.Body.Length == 0 ? req.FormText() : req.Body;
            if (call.Contains("formdata")) body = "multipart, " + req.RawBody.Length + " bytes: " + body;
            req.Server.Log(req.Method + " " + req.Path, body);
            JToken json = null;
            try { json = JToken.Parse(req.Body); } catch (Exception) { }
            int n = json is JArray ? ((JArray)json).Count : json is JObject ? Math.Max(FirstArray((JObject)json).Count, 1) : 1;
            return Ok(null, n);
        }

        // ---- terminals (state kept in state.json) ----

        private static Reply Terminal(Request req, string call, School sc, JObject st)
        {
            JArray terms = sc.Terminals;
            JObject t = sc.Terminal(req["ID"]);
            switch (call)
            {
                case "terminalinfo/getsystemdatetime":
                    {
                        // school.json "clockOffsetMinutes" puts the server's clock off the machine's.
                        string now = DateTime.Now.AddMinutes(I(sc.Data, "clockOffsetMinutes")).ToString("yyyy-MM-dd HH:mm:ss");
                        return Reply.Json(Envelope(true, now, now, 1));
                    }
                case "terminalinfo/getterminalinfobyonly":
                    {
                        int n = sc.TerminalsFor(req["SchoolID"], req["Category"], req["ClassRoomID"], req["EmployeeID"]).Count();
                        return Reply.Json(Envelope(true, "", null, n));
                    }
                case "terminalinfo/getterminalinfobyid":
                    return t == null ? Fail("no terminal " + req["ID"], new JArray()) : List(new[] { t });
                case "terminalinfo/getterminalinfo":
                    return List(terms.OfType<JObject>().Where(x => Same(S(x, "mac"), req["Mac"]) && (req["Name"].Length == 0 || Same(S(x, "name"), req["Name"]))).Select(x => new JObject
                    {
                        ["ID"] = S(x, "id"), ["SchoolID"] = S(x, "school_id"), ["Name"] = S(x, "name"), ["Mac"] = S(x, "mac"), ["IP"] = S(x, "ip"),
                        ["Version"] = S(x, "version"), ["EmployeeID"] = S(x, "employee_id"), ["Categroy"] = I(x, "category"),
                        ["ClassRoomID"] = S(x, "class_room_id"), ["CreateDate"] = S(x, "createdate"), ["ModifyDate"] = S(x, "modifydate"),
                    }));
                case "terminalinfo/insert":
                    if (req["ID"].Length == 0) return Fail("ID is empty");
                    if (t != null) return Fail("terminal " + req["ID"] + " exists already");
                    if (!sc.IsSchool(req["SchoolID"])) return Fail("unknown school " + req["SchoolID"]);
                    t = new JObject { ["id"] = req["ID"], ["createdate"] = req["CreateDate"].Length > 0 ? req["CreateDate"] : Now(), ["modifydate"] = "" };
                    Fill(t, req);
                    terms.Add(t);
                    return Reply.Json(Envelope(true, "", null, 1));
                case "terminalinfo/update":
                    if (t == null) return Reply.Json(Envelope(true, "no terminal " + req["ID"], null, 0));
                    Fill(t, req);
                    t["modifydate"] = req["ModifyDate"].Length > 0 ? req["ModifyDate"] : Now();
                    return Reply.Json(Envelope(true, "", null, 1));
                case "terminalinfo/delete":
                    if (t != null) terms.Remove(t);
                    return Reply.Json(Envelope(true, "", null, t == null ? 0 : 1));
                case "terminalinfo/deletebycagetory":
                    {
                        var gone = sc.TerminalsFor(req["SchoolID"], req["Category"], req["ClassRoomID"], req["EmployeeID"]).ToList();
                        foreach (var g in gone) terms.Remove(g);
                        return Reply.Json(Envelope(true, "", null, gone.Count));
                    }
                case "terminalinfo/getgradeandclassbytermid":
                    {
                        if (t == null) return List(new JObject[0]);
                        JObject cls = sc.ClassInRoom(S(t, "class_room_id"));
                        return List(new[] { new JObject
                        {
                            ["ID"] = S(t, "id"), ["GradeID"] = S(cls, "GradeID"), ["SchoolID"] = S(t, "school_id"),
                            ["ClassRoomID"] = S(t, "class_room_id"), ["Categroy"] = I(t, "category"), ["EmployeeID"] = S(t, "employee_id"),
                        } });
                    }
                case "terminalinfo/getterminalinfobyid_new":
                    {
                        if (t == null) return List(new JObject[0]);
                        JObject cls = sc.ClassInRoom(S(t, "class_room_id"));
                        return List(new[] { new JObject
                        {
                            ["FullName"] = S(sc.Info, "FullName"), ["ClassRoomName"] = S(sc.Room(S(t, "class_room_id")), "Name"),
                            ["Name"] = S(sc.Employee(S(t, "employee_id")), "Name"), ["AnnualID"] = S(sc.Annual, "ID"),
                            ["StartDate"] = S(sc.Annual, "StartDate"), ["EndDate"] = S(sc.Annual, "EndDate"), ["StartWeek"] = I(sc.Annual, "StartWeek", 1),
                            ["ClassAdjustID"] = S(cls, "ID"), ["ClassName"] = sc.ClassFullName(cls), ["GradeID"] = S(cls, "GradeID"),
                            ["period"] = I(sc.Annual, "period", 1), ["Province"] = S(sc.Info, "Province"), ["City"] = S(sc.Info, "City"), ["County"] = S(sc.Info, "County"),
                        } });
                    }
                case "terminalinfo/getclassadjustbyterminalid":
                    {
                        JObject cls = t == null ? null : sc.ClassInRoom(S(t, "class_room_id"));
                        return cls == null ? Reply.Json(Envelope(true, "no class in this terminal's room", null, 0)) : Ok(S(cls, "ID"), 1);
                    }
                case "terminalinfo/getteridbyname":
                    {
                        string room = req["ClassRoomID"];
                        JObject cls = sc.List("classes").FirstOrDefault(c => req["GradeName"].Length > 0 && sc.GradeName(c) == req["GradeName"] && S(c, "Name") == req["ClassName"]);
                        if (room.Length == 0 && cls != null) room = S(cls, "RoomID");
                        string emp = room.Length == 0 ? req["EmployeeID"] : "";
                        JObject hit = sc.TerminalsFor(req["SchoolID"], req["Categroy"], room, emp).FirstOrDefault();
                        return Ok(S(hit, "id"), hit == null ? 0 : 1);
                    }
                case "terminalinfo/setunlock":
                    t = sc.Terminal(req["terminal_id"]);
                    if (t != null) t["locked"] = 0;
                    return Reply.Json(Envelope(true, "", null, t == null ? 0 : 1));
                case "terminalinfo/setustatus":
                    if (t != null) t["status"] = req["TerStatus"];
                    return Reply.Json(Envelope(true, "", null, t == null ? 0 : 1));
                case "terminalinstruction/batchupdate":
                    return Reply.Json(Envelope(true, "", null, Extras.RecordResults(req, st)));
                case "companyinfo/companyclassterminal":
                    return CompanyInstall(req, sc);
            }
            return Reply.Json(Envelope(false, "the stand-in does not know /api/" + call, null, 0), 404);
        }

        private static void Fill(JObject t, Request req)
        {
            t["school_id"] = req["SchoolID"];
            t["name"] = req["Name"];
            t["mac"] = req["Mac"];
            t["ip"] = req["IP"];
            t["version"] = req["Version"];
            t["employee_id"] = req["EmployeeID"];
            t["category"] = N(req["Categroy"]);
            t["class_room_id"] = req["ClassRoomID"];
        }

        /// <summary>Company install: binds (or re-binds) the terminal with this MAC to a class room or teacher.</summary>
        private static Reply CompanyInstall(Request req, School sc)
        {
            if (!Same(req["CompanyCode"], S(sc.Data["company"], "code"))) return Fail("unknown company code " + req["CompanyCode"]);
            if (!sc.IsSchool(req["SchoolID"])) return Fail("the school is not served by this company");
            JObject cls = sc.List("classes").FirstOrDefault(c => sc.GradeName(c) == req["GradeName"] && S(c, "Name") == req["ClassName"]);
            string room = req["ClassRoomID"].Length > 0 ? req["ClassRoomID"] : S(cls, "RoomID");
            if (cls == null) cls = sc.ClassInRoom(room);
            JObject t = sc.Terminals.OfType<JObject>().FirstOrDefault(x => req["Mac"].Length > 0 && Same(S(x, "mac"), req["Mac"]));
            if (t == null)
            {
                t = new JObject { ["id"] = Guid.NewGuid().ToString(), ["createdate"] = Now(), ["modifydate"] = "" };
                sc.Terminals.Add(t);
            }
            else t["modifydate"] = Now();
            t["school_id"] = sc.ID;
            t["name"] = req["TerName"];
            t["mac"] = req["Mac"];
            t["ip"] = req["IP"];
            t["version"] = req["Version"];
            t["employee_id"] = req["EmployeeID"];
            t["category"] = N(req["Categroy"]);
            t["class_room_id"] = room;
            return Ok(new JObject { ["terminalID"] = S(t, "id"), ["classRoomID"] = room, ["classAdjustID"] = S(cls, "ID") }, 1);
        }

        // ---- helpers ----

        private static Reply Cloud(Request req, School sc)
        {
            if (!Same(req["school_id"], sc.ID))
                return Reply.Json(Envelope(false, "unknown school " + req["school_id"], new JArray(), 0));
            JObject site = sc.Data["site"] as JObject ?? new JObject();
            return List(new[] { new JObject
            {
                ["ip_address"] = req.Server.BaseUrl, ["site_type"] = S(site, "site_type"), ["company_code"] = S(site, "company_code"),
            } });
        }

        private static JObject SchoolRow(School sc)
        {
            var o = new JObject();
            foreach (string k in new[] { "ID", "FullName", "shortname", "schoolcode", "code", "section_name" }) o[k] = S(sc.Info, k);
            return o;
        }

        private static Reply MultiRoomNow(Request req, School sc)
        {
            int week = N(req["annual_week"], 1);
            var rows = sc.Timetable("", "", req["class_room_id"]).Where(r => I(r, "WeekIndex") == N(req["week_index"], -1)
                && S(r, "CourseIndex") == req["course_index"] && I(r, "StartWeek", 1) <= week && week <= I(r, "EndWeek", 30)).Select(sc.CourseRow).ToList();
            foreach (JObject a in sc.List("multipurposeApplies").Where(a => Same(S(a, "RoomID"), req["class_room_id"]) && S(a, "Date") == req["appointment_date"] && S(a, "CourseIndex") == req["course_index"]))
                rows.Add(sc.CourseRow(new JObject { ["ClassID"] = a["ClassID"], ["EmployeeID"] = a["EmployeeID"], ["CourseID"] = a["CourseID"],
                    ["RoomID"] = a["RoomID"], ["CourseIndex"] = a["CourseIndex"], ["WeekIndex"] = req["week_index"], ["StartWeek"] = week, ["EndWeek"] = week }));
            return List(rows.Select(r => new JObject
            {
                ["EmployeeID"] = r["ID"], ["EmployeeName"] = r["Name"], ["StartWeek"] = r["StartWeek"].ToString(), ["EndWeek"] = r["EndWeek"].ToString(),
                ["WeekIndex"] = r["WeekIndex"].ToString(), ["CourseIndex"] = r["CourseIndex"], ["PublicCourseID"] = r["CourseID"], ["CourseName"] = r["CourseName"],
                ["ClassAdjustID"] = r["ClassAdjustID"], ["ClassName"] = r["ClassName"], ["ClassRoomID"] = r["ClassRoomID"],
                ["ClassRoomName"] = r["ClassRoomName"], ["GradeID"] = r["GradeID"], ["period_index"] = r["period_index"],
            }));
        }

        /// <summary>vSYSAFENCourse row → the snake_case vRoomCourse shape.</summary>
        private static JObject Snake(JObject r)
        {
            return new JObject
            {
                ["employee_id"] = r["ID"], ["employee_name"] = r["Name"], ["start_week"] = r["StartWeek"], ["end_week"] = r["EndWeek"],
                ["week_index"] = r["WeekIndex"], ["course_index"] = r["CourseIndex"], ["public_course_id"] = r["CourseID"], ["course_name"] = r["CourseName"],
                ["class_adjust_id"] = r["ClassAdjustID"], ["class_name"] = r["ClassName"], ["class_room_id"] = r["ClassRoomID"],
                ["class_room_name"] = r["ClassRoomName"], ["gradeid"] = r["GradeID"], ["period_index"] = r["period_index"],
            };
        }

        private static JObject Apply(School sc, JObject a)
        {
            JObject cls = sc.Class(S(a, "ClassID"));
            return new JObject
            {
                ["employee_id"] = S(a, "EmployeeID"), ["EmployeeName"] = S(sc.Employee(S(a, "EmployeeID")), "Name"), ["appointment_date"] = S(a, "Date"),
                ["course_index"] = I(a, "CourseIndex"), ["course_id"] = S(a, "CourseID"), ["CourseName"] = S(sc.Course(S(a, "CourseID")), "CourseName"),
                ["class_adjust_id"] = S(a, "ClassID"), ["ClassName"] = sc.ClassFullName(cls), ["class_room_id"] = S(a, "RoomID"),
                ["ClassRoomName"] = S(sc.Room(S(a, "RoomID")), "Name"),
            };
        }

        public static JArray FirstArray(JObject o)
        {
            return o.Properties().Select(p => p.Value).OfType<JArray>().FirstOrDefault() ?? new JArray();
        }

        private static bool Overlaps(JObject row, string from, string to)
        {
            DateTime a, b, s, e;
            if (!DateTime.TryParse(S(row, "start"), out s) || !DateTime.TryParse(S(row, "end"), out e)) return true;
            if (DateTime.TryParse(from, out a) && e < a.Date) return false;
            if (DateTime.TryParse(to, out b) && s > b) return false;
            return true;
        }

        private static bool Newer(string offered, string current)
        {
            Version a, b;
            if (Version.TryParse(offered, out a) && Version.TryParse(current, out b)) return a > b;
            return offered.Length > 0 && !Same(offered, current);
        }

        public static string Now() { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
    }
}
