/*
 * Everything besides the main API: the packet API (heartbeat and instruction results), the
 * tester's instruction queue, the timetable web page, speed-test downloads, the upgrade package,
 * the menu icons and a status page.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using static SchoolServer.School;

namespace SchoolServer
{
    public static class Extras
    {
        // ---- packet API: /RestApi/<Controller>/<Action> ----

        public static Reply Packet(Request req, string call)
        {
            Server srv = req.Server;
            if (call == "packet/asyncsave")
            {
                string expected = PacketToken(req);
                bool tokenOk = Same(expected, req["Token"]);
                srv.Log("POST /RestApi/Packet/AsyncSave (token " + (tokenOk ? "ok" : "WRONG, expected " + expected) + ")",
                    req.FormText());
                if (!tokenOk)
                    return Reply.Json(new JObject { ["success"] = false, ["error"] = "packet token does not match", ["result"] = new JArray() });
                var result = new JArray();
                JObject queued = srv.Dequeue(req["TerminalID"]);
                srv.WithState(st =>
                {
                    JObject t = new School(new JObject(), (JArray)st["terminals"]).Terminal(req["TerminalID"]);
                    if (t != null) t["last_heartbeat"] = MainApi.Now();
                    if (queued != null)
                    {
                        var sent = new JObject
                        {
                            ["ID"] = Guid.NewGuid().ToString(), ["Instruction"] = N(S(queued, "Instruction")), ["Remark"] = S(queued, "Remark"),
                            ["TerminalID"] = req["TerminalID"], ["SentDate"] = MainApi.Now(), ["State"] = null, ["ResultRemark"] = null,
                        };
                        ((JArray)st["instructions"]).Add(sent);
                        result.Add(new JObject { ["ID"] = sent["ID"], ["Instruction"] = sent["Instruction"], ["Remark"] = sent["Remark"] });
                    }
                    return 0;
                });
                if (queued != null) srv.Log("instruction sent to " + req["TerminalID"], result.ToString(Newtonsoft.Json.Formatting.None));
                return Reply.Json(new JObject { ["success"] = true, ["result"] = result });
            }
            if (call == "instruction/batchupdate")
            {
                int n = srv.WithState(st => RecordResults(req, st));
                return Reply.Json(new JObject { ["success"] = true, ["result"] = n.ToString() });
            }
            return Reply.Json(new JObject { ["success"] = false, ["error"] = "the stand-in does not know /RestApi/" + call }, 404);
        }

        /// <summary>md5_hex(SchoolName + EmployeeName + ClassRoomName + "Security_PacketToken" + unix seconds of OnlineTime), as the client computes it.</summary>
        private static string PacketToken(Request req)
        {
            DateTime online;
            if (!DateTime.TryParse(req["OnlineTime"], out online)) return "(OnlineTime unreadable)";
            long seconds = (long)(online - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalSeconds;
            string raw = req["SchoolName"] + req["EmployeeName"] + req["ClassRoomName"] + "Security_PacketToken" + seconds;
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(raw)).Select(b => b.ToString("x2")));
        }

        /// <summary>Instruction results ({InstructionList:[{ID,Instruction,State,Remark,ModifyDate}]}) noted in state.json and the log.</summary>
        public static int RecordResults(Request req, JObject st)
        {
            JArray list = MainApi.FirstArray(req.Json());
            foreach (JObject r in list.OfType<JObject>())
            {
                JObject sent = ((JArray)st["instructions"]).OfType<JObject>().FirstOrDefault(i => Same(S(i, "ID"), S(r, "ID")));
                if (sent == null)
                {
                    sent = new JObject { ["ID"] = S(r, "ID"), ["Instruction"] = r["Instruction"], ["SentDate"] = null };
                    ((JArray)st["instructions"]).Add(sent);
                }
                sent["State"] = r["State"];
                sent["ResultRemark"] = r["Remark"];
                sent["ModifyDate"] = r["ModifyDate"];
            }
            req.Server.Log(req.Method + " " + req.Path + " (instruction results)", req.Body);
            return list.Count;
        }

        /// <summary>GET or POST /stub/queue?instruction=N&amp;remark=...&amp;terminal=ID queues one instruction.</summary>
        public static Reply QueueInstruction(Request req)
        {
            int instruction;
            if (!int.TryParse(req["instruction"], out instruction))
                return Reply.Text("give instruction=<number> (and optionally remark=..., terminal=<terminal id>)\n", "text/plain; charset=utf-8", 400);
            var item = new JObject { ["Instruction"] = instruction, ["Remark"] = req["remark"], ["TerminalID"] = req["terminal"] };
            req.Server.Enqueue(item);
            return Reply.Text("queued " + item.ToString(Newtonsoft.Json.Formatting.None) + "\n", "text/plain; charset=utf-8");
        }

        public static Reply Status(Request req)
        {
            Server srv = req.Server;
            JObject st = srv.WithState(s => s, false);
            string queue = File.Exists(srv.QueueFile) ? File.ReadAllText(srv.QueueFile) : "";
            var sb = new StringBuilder();
            sb.AppendLine("School server stand-in at " + srv.BaseUrl + " (data " + srv.DataFile + ")");
            sb.AppendLine("terminals: " + st["terminals"]);
            sb.AppendLine("instructions sent: " + st["instructions"]);
            sb.AppendLine("queued:\n" + queue);
            sb.AppendLine("upload log: " + srv.LogFile);
            return Reply.Text(sb.ToString(), "text/plain; charset=utf-8");
        }

        // ---- web page, downloads ----

        /// <summary>The class timetable as an HTML table; its button calls window.external.DoSyncData() in the client.</summary>
        public static Reply TimetablePage(Request req)
        {
            Server srv = req.Server;
            School sc = srv.WithState(st => new School(srv.LoadData(), (JArray)st["terminals"]), false);
            JObject cls = sc.Class(req["classadjustid"]);
            JObject teacher = sc.Employee(req["teacherid"]);
            var rows = sc.Timetable(req["classadjustid"], req["teacherid"], "").Select(sc.CourseRow).ToList();
            string title = cls != null ? sc.ClassFullName(cls) : teacher != null ? S(teacher, "Name") : "(no class or teacher given)";
            string[] days = { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };
            int[] dayIndex = { 1, 2, 3, 4, 5, 6, 0 };
            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>课程表</title>");
            sb.Append("<style>body{font-family:sans-serif}table{border-collapse:collapse}td,th{border:1px solid #888;padding:4px 8px;text-align:center}</style></head><body>");
            sb.AppendFormat("<h3>{0} {1} 课程表</h3>", H(S(sc.Info, "FullName")), H(title));
            if (!sc.IsSchool(req["schoolid"])) sb.AppendFormat("<p>unknown school {0}</p>", H(req["schoolid"]));
            sb.Append("<table><tr><th>节次</th>");
            foreach (string d in days) sb.AppendFormat("<th>{0}</th>", d);
            sb.Append("</tr>");
            foreach (JObject time in sc.List("classTimes").OrderBy(t => I(t, "CourseIndex")))
            {
                int idx = I(time, "CourseIndex");
                sb.AppendFormat("<tr><th>第{0}节<br>{1}-{2}</th>", idx, H(S(time, "StartTime")), H(S(time, "EndTime")));
                foreach (int d in dayIndex)
                {
                    var here = rows.Where(r => (int)r["WeekIndex"] == d && (int)r["CourseIndex"] == idx);
                    sb.AppendFormat("<td>{0}</td>", string.Join("<br>", here.Select(r => H((string)r["CourseName"]) + "<br><small>" + H((string)r["ClassName"]) + " " + H((string)r["Name"]) + " " + H((string)r["ClassRoomName"]) + "</small>")));
                }
                sb.Append("</tr>");
            }
            sb.Append("</table><p><button onclick=\"try{window.external.DoSyncData();document.getElementById('s').innerText='已同步';}catch(e){document.getElementById('s').innerText='no client: '+e;}\">同步课程</button> <span id=\"s\"></span></p>");
            sb.Append("</body></html>");
            return Reply.Text(sb.ToString(), "text/html; charset=utf-8");
        }

        private static string H(string s)
        {
            return (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>/speedtest/download?bytes=N (or ckSize=N megabytes): N bytes to download.</summary>
        public static Reply SpeedTest(Request req)
        {
            long n = req["bytes"].Length > 0 ? N(req["bytes"], 1048576) : N(req["ckSize"], 1) * 1048576L;
            n = Math.Max(0, Math.Min(n, 64L * 1048576));
            var body = new byte[n];
            new Random(42).NextBytes(body);
            return Reply.Bytes(body, "application/octet-stream");
        }

        /// <summary>A small zip with the files the upgrade entry of school.json lists.</summary>
        public static Reply UpgradePackage(Request req)
        {
            JObject up = req.Server.LoadData()["upgrade"] as JObject ?? new JObject();
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    foreach (JObject f in (up["data"] as JArray ?? new JArray()).OfType<JObject>())
                        using (var w = new StreamWriter(zip.CreateEntry(S(f, "file_name")).Open(), Encoding.UTF8))
                            w.Write("stand-in content of " + S(f, "file_name") + ", version " + S(up, "version_name") + "\n");
                    using (var w = new StreamWriter(zip.CreateEntry("version.txt").Open(), Encoding.UTF8))
                        w.Write(S(up, "version_name"));
                }
                return Reply.Bytes(ms.ToArray(), "application/zip");
            }
        }

        /// <summary>A tiny PNG (16x16, one colour taken from the icon's name).</summary>
        public static Reply Icon(Request req)
        {
            int h = Path.GetFileNameWithoutExtension(req.Path).Aggregate(17, (a, c) => a * 31 + c);
            return Reply.Bytes(Png16((byte)(h & 0xff), (byte)((h >> 8) & 0xff), (byte)((h >> 16) & 0xff)), "image/png");
        }

        private static byte[] Png16(byte r, byte g, byte b)
        {
            var raw = new MemoryStream();
            for (int y = 0; y < 16; y++)
            {
                raw.WriteByte(0);
                for (int x = 0; x < 16; x++) { raw.WriteByte(r); raw.WriteByte(g); raw.WriteByte(b); }
            }
            var z = new MemoryStream();
            z.WriteByte(0x78); z.WriteByte(0x01);
            using (var d = new DeflateStream(z, CompressionMode.Compress, true)) d.Write(raw.ToArray(), 0, (int)raw.Length);
            uint adler = Adler32(raw.ToArray());
            z.Write(BE(adler), 0, 4);
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            Chunk(png, "IHDR", new byte[] { 0, 0, 0, 16, 0, 0, 0, 16, 8, 2, 0, 0, 0 });
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] t = Encoding.ASCII.GetBytes(type);
            s.Write(BE((uint)data.Length), 0, 4);
            s.Write(t, 0, 4);
            s.Write(data, 0, data.Length);
            s.Write(BE(Crc32(t.Concat(data).ToArray())), 0, 4);
        }

        private static byte[] BE(uint v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }

        private static uint Crc32(byte[] data)
        {
            uint c = 0xFFFFFFFF;
            foreach (byte x in data)
            {
                c ^= x;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return c ^ 0xFFFFFFFF;
        }

        private static uint Adler32(byte[] data)
        {
            uint a = 1, b = 0;
            foreach (byte x in data) { a = (a + x) % 65521; b = (b + a) % 65521; }
            return (b << 16) | a;
        }
    }
}
